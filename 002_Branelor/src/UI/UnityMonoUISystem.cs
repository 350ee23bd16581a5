/*
 * Keeps a map from entity to UI element so menus and elements can be fetched by type, entity or
 * scene name. Init registers every UIElement found in the scene, then initializes them in two
 * passes, so all have had InitState before any Init runs. Elements created later arrive through
 * the EntityCreated event and get both calls at once. Each lookup logs an error and returns
 * default when nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Branelor.Events;
using EventSystem = UnityEngine.EventSystems.EventSystem;

namespace Branelor.UI
{
    /// <summary>
    /// A UI system implementation wrapping Unity's UI.
    /// </summary>
    public class UnityMonoUISystem : UnityBaseSystem, IUISystem
    {
        /// <summary>
        /// Keyed by entity, so each entity maps to at most one element, and the first one
        /// registered is kept.
        /// </summary>
        private Dictionary<Entity, IUIElement> m_elements = new Dictionary<Entity, IUIElement>();

        /// <summary>
        /// Override Init to find UI state machines in the scene
        /// </summary>
        public override void Init()
        {
            base.Init();

            //find all elements in the scene and initialize them
            UIElement[] elements = GameObjectUtils.FindObjectsOfType<UIElement>(true);
            // Pass one registers the elements and sets up their state. Init waits for the second
            // loop, once every element has run InitState.
            for (int i = 0; i < elements.Length; ++i)
            {
                //we put the entity of the current item in our hash
                Entity entity = gameObjectSystem.ConvertToEntity(GameObjectUtils.GetEngineInstanceID(elements[i].gameObject));
                // A duplicate entity skips registration but still receives InitState here and Init
                // below.
                if (!m_elements.ContainsKey(entity))
                {
                    m_elements.Add( entity, elements[i] );
                }

                elements[i].InitState();
            }

            for (int i = 0; i < elements.Length; ++i)
            {
                elements[i].Init();
            }

            // Elements spawned after this scan are picked up through this listener.
            AddEventListener<EntityCreatedEvent>(SimulationEventTypes.EntityCreated, OnEntityCreated);
        }

        void OnEntityCreated(EntityCreatedEvent e)
        {
            UIElement element = compSystem.GetComponent<UIElement>(e.entity);
            // Entities without a UIElement, or already mapped, are ignored, so this path never
            // initializes an element twice.
            if (element != null && !m_elements.ContainsKey(e.entity))
            {
                m_elements.Add(e.entity, element);
                element.InitState();
                element.Init();
            }
        }

        /// <summary>
        /// Clears our dictionary of menus.
        /// </summary>
        public override void Shutdown()
        {
            base.Shutdown();
            // Only the map is cleared; the element objects themselves stay in the scene.
            m_elements.Clear();
        }

        #region IUISystem Members

        public T GetMenu<T> () where T: IMenu
        {
            // Returns the first element that is a T in dictionary enumeration order. With two
            // menus of one type, which one is returned isn't defined.
            foreach (var item in m_elements)
            {
                if (item.Value is T)
                {
                    return (T)item.Value;
                }
            }
            Logger.LogErrorFormat("Couldn't find menu of type {0}", typeof(T));
            // For a reference type this is null, so callers must check the result.
            return default(T);
        }

        public T GetMenu<T>(Entity menu) where T : IMenu
        {
            return GetElement<T>(menu);
        }

        public T GetMenu<T>(string menu) where T : IMenu
        {
            // The name is resolved through gameObjectSystem.Find and then the entity map. An
            // object that exists but was never registered here still fails.
            return GetElement<T>(gameObjectSystem.Find(menu));
        }

        public T GetElement<T>(string element) where T: IUIElement
        {
            return GetElement<T>(gameObjectSystem.Find(element));
        }

        public T GetElement<T> (Entity element) where T: IUIElement
        {
            T menu = default(T);

            if (m_elements.ContainsKey(element))
            {
                // An element of another type leaves menu at its default value, which the check
                // below reports.
                if (m_elements[element] is T)
                {
                    menu = (T)m_elements[element];
                }
                // Reached when the entity is known but its element is not a T.
                if (menu == null)
                {
                    Logger.LogErrorFormat("UI System found element {0} but it is not of type {1}", element, typeof(T).ToString());
                }
            }
            else
            {
                // The entity was never registered, for example because it has no UIElement or was
                // never found or created.
                Logger.LogErrorFormat("UI System failed to find element {0}", element);
            }
            return menu;
        }

        public bool IsCursorOverUI()
        {
            // With no Unity EventSystem in the scene, current is null and the cursor counts as not
            // over UI.
            return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
        }
        #endregion
    }

    /// <summary>
    /// Creates the UI system with no dependencies and serves it as IUISystem through an explicit
    /// interface implementation.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoUISystemBootstrap : SystemBootstrap<UnityMonoUISystem>, ISystemBootstrap<IUISystem>
    {
        protected override UnityMonoUISystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoUISystem();
        }

        IUISystem ISystemBootstrap<IUISystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
