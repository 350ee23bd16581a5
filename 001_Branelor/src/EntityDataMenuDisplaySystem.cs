/*
 * Keeps one data display menu per entity, cloned on demand from the template menu given at
 * construction, and shows, hides or toggles it. Show is the only place a clone is created: the
 * first call for an entity instantiates the template's entity, takes the menu from the copy,
 * deactivates it and stores it in the dictionary, and later calls reuse that entry. Showing also
 * refreshes the menu with the entity's data at a position computed from the configured reference
 * point. RemoveAll destroys every clone and empties the dictionary.
 */
using System.Collections.Generic;
using Branelor.Gameplay;

namespace Branelor
{
    namespace UI
    {
        public class EntityDataMenuDisplaySystem : BaseSystem, IEntityDataDisplaySystem
        {
            IEntityDataDisplayMenu m_displayMenu;
            ReferencePointType m_menuDisplayRefPoint;

            /// <summary>
            /// Keyed by the entity being described, not the menu's own entity; entries are added
            /// only in Show and removed only by RemoveAll.
            /// </summary>
            Dictionary<Entity, IEntityDataDisplayMenu> m_displays = new Dictionary<Entity, IEntityDataDisplayMenu>();

            public EntityDataMenuDisplaySystem(IEntityDataDisplayMenu displayMenu, ReferencePointType menuDisplayRefPoint)
            {
                m_displayMenu = displayMenu;
                m_menuDisplayRefPoint = menuDisplayRefPoint;
            }

            public void RemoveAll()
            {
                foreach (var x in m_displays)
                {
                    // The clone's entity is recovered from the menu's engine instance ID, since
                    // the dictionary stores only the menu interface.
                    var entity = api.entitySystem.ConvertToEntity(x.Value.GetEngineInstanceID());
                    api.entitySystem.Destroy(entity);
                }

                m_displays.Clear();
            }

            public void Show(Entity entity, bool show)
            {
                IEntityDataDisplayMenu menu = null;

                if (HasEntityDisplay(entity))
                {
                    menu = GetDisplay(entity);
                }
                else
                {
                    // m_displayMenu is used only as a template to copy; this class never shows it.
                    var prefabEntity = api.entitySystem.ConvertToEntity(m_displayMenu.GetEngineInstanceID());
                    Entity e = api.entitySystem.Create(prefabEntity);
                    menu = api.uiSystem.GetMenu<IEntityDataDisplayMenu>(e);
                    // The clone is deactivated right after creation, before the menu.Show call
                    // below sets its visibility.
                    menu.SetActive(false);

                    m_displays.Add(entity, menu);
                }

                // Show(entity, false) on an entity with no menu still creates a clone first, so a
                // hide request adds an entry.
                menu.Show(show);

                if (show)
                {
                    // Data and position are refreshed only when showing; hiding leaves them
                    // untouched.
                    menu.DisplayEntityData(entity, GameplayUtils.CalculateRefPosition(api, entity, m_menuDisplayRefPoint));
                }
            }

            public void Show(Entity[] entities, bool show)
            {
                for (int i = 0; i < entities.Length; ++i)
                {
                    Show(entities[i], show);
                }
            }

            public bool IsShowing(Entity entity)
            {
                bool isShowing = false;
                if (HasEntityDisplay(entity))
                {
                    isShowing = GetDisplay(entity).isShowing;
                }

                return isShowing;
            }

            public void Toggle(Entity entity)
            {
                // An entity with no menu counts as not showing, so its first toggle creates and
                // shows one.
                Show(entity, !IsShowing(entity));
            }

            public void Toggle(Entity[] entities)
            {
                for (int i = 0; i < entities.Length; ++i)
                {
                    Toggle(entities[i]);
                }
            }

            bool HasEntityDisplay(Entity entity)
            {
                return m_displays.ContainsKey(entity);
            }

            IEntityDataDisplayMenu GetDisplay(Entity entity)
            {
                // Returns null for an unknown entity; within this class both callers check
                // HasEntityDisplay first.
                return HasEntityDisplay(entity) ? m_displays[entity] : null;
            }
        }
    }
}
