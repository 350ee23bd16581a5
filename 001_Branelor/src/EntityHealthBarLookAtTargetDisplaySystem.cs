/*
 * Places a health bar menu over each entity it is asked to display, turns it toward a fixed
 * look-at target, moves it with the entity every frame and refreshes its values from health
 * events. Init creates the shared parent that every bar is attached to, so Init must run before
 * Display. Each bar is stored with the reference-point entity it tracks, and Update copies that
 * point's position onto the bar. HealthModified events update only entities that already have a
 * bar.
 */
using System.Collections.Generic;

using Branelor.Events;

namespace Branelor
{
    namespace UI
    {
        public class EntityHealthBarLookAtTargetDisplaySystem : BaseSystem, IEntityHealthBarDisplaySystem
        {
            protected struct HealthBarDisplay
            {
                public Entity menuEntity;
                public IHealthBarMenu menu;
                /// <summary>
                /// The reference point found in the owner's hierarchy; Update follows this entity,
                /// not the owner itself.
                /// </summary>
                public Entity displayPos;
            }

            protected Entity healthBarMenu;
            protected IEntitySystem entitySystem;
            protected ITransformSystem transformSystem;
            protected IUISystem uiSystem;
            protected IReferencePointSystem refSystem;
            protected ILookAtTargetSystem lookAtSystem;
            protected ReferencePointType displayPoint;
            protected Entity healthBarParent;
            protected Entity lookAtTarget;

            /// <summary>
            /// Keyed by the entity the bar belongs to; entries are added by CreateHealthBar and
            /// removed by DestroyHealthBar.
            /// </summary>
            protected Dictionary<Entity, HealthBarDisplay> entityHealthBars = new Dictionary<Entity, HealthBarDisplay>();

            public EntityHealthBarLookAtTargetDisplaySystem(IEntitySystem entitySystem, ITransformSystem transformSystem, IUISystem uiSystem, IReferencePointSystem refSystem, ILookAtTargetSystem lookAtSystem, ReferencePointType displayPoint, Entity healthBarMenu, Entity lookAtTarget)
            {
                this.entitySystem = entitySystem;
                this.transformSystem = transformSystem;
                this.uiSystem = uiSystem;
                this.refSystem = refSystem;
                this.lookAtSystem = lookAtSystem;
                this.displayPoint = displayPoint;
                this.healthBarMenu = healthBarMenu;
                this.lookAtTarget = lookAtTarget;
            }

            public override void Init()
            {
                base.Init();

                // Groups all bars under one entity; CreateHealthBar reparents each new bar to it.
                healthBarParent = entitySystem.Create("HealthBarParent");

                this.AddEventListener<HealthModifiedEvent>(SimulationEventTypes.HealthModified, OnHealthModified);
            }

            // Update the health bar impacted by this event
            protected virtual void OnHealthModified(HealthModifiedEvent e)
            {
                if (entityHealthBars.ContainsKey(e.entity))
                {
                    // Events for entities without a bar are ignored; both current and max are
                    // passed on each event.
                    entityHealthBars[e.entity].menu.SetHealth(e.curr.current, e.curr.max);
                }
            }

            public void Display(Entity entity)
            {
                CreateHealthBar(entity);
            }

            protected virtual void CreateHealthBar(Entity entity)
            {
                var refPoint = refSystem.GetReferencePointInHierarchy(entity, displayPoint);
                // The bar is spawned at the origin; Update moves it to the reference point on the
                // next frame.
                var display = entitySystem.Create(healthBarMenu, Vector3.zero, Quaternion.identity);
                var menu = uiSystem.GetMenu<IHealthBarMenu>(display);
                var bar = new HealthBarDisplay { menuEntity = display, menu = menu, displayPos = refPoint };
                // Dictionary.Add throws if the entity already has a bar, so a second Display for
                // the same entity without DestroyHealthBar stops here, before parenting and
                // look-at run.
                entityHealthBars.Add(entity, bar);

                transformSystem.SetParent(display, healthBarParent);
                // Orientation is left to the look-at system; this class only positions bars.
                lookAtSystem.LookAt(display, lookAtTarget);
            }

            protected virtual void DestroyHealthBar(Entity entity)
            {
                // Unknown entities are ignored, so a second call for the same entity does nothing.
                if (entityHealthBars.ContainsKey(entity))
                {
                    entitySystem.Destroy(entityHealthBars[entity].menuEntity);
                    entityHealthBars.Remove(entity);
                }
            }

            public override void Update(float dt)
            {
                base.Update(dt);

                foreach (var x in entityHealthBars)
                {
                    // The position is copied every frame instead of parenting to the reference
                    // point, so the bar follows it while staying under the shared parent.
                    transformSystem.SetPosition(x.Value.menuEntity, transformSystem.GetPosition(x.Value.displayPos));
                }
            }
        }
    }
}
