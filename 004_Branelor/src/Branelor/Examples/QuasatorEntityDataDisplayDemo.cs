/*
 * Demo entry point that combines raycast highlighting with suppression feedback. InitApi resolves
 * the target entity and takes the raycast system from a bootstrap component on a scene object. It
 * also collects the entities that have an Inspectable component, hides and locks the cursor, and
 * listens for weapon-fired events. Each frame, Update highlights the inspectable hit by the ray
 * and unhighlights the rest. Each shot spawns an effect at the trajectory point nearest the target
 * and, if that point is close enough, shows a suppression label at the target.
 */
using Branelor;
using UnityEngine;
using Branelor.UI;
using Branelor.Events;

namespace Branelor.Examples {
    public class QuasatorEntityDataDisplayDemo : UnityApplicationEntryPoint
    {

        public GameObject m_target;

        /// <summary>
        /// InitApi reads a raycast-system bootstrap from this object with GetComponent, so the
        /// object must carry one.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<Branelor.Physics.IRaycastSystem>))]
        public GameObject m_highlightRaycastSystem;

        /// <summary>
        /// Distance passed to every raycast in Update.
        /// </summary>
        public float raycastDistance = 10f;

        private IEntityDataDisplaySystem m_nameTagSystem;
        private Entity target;
        private Branelor.Physics.IRaycastSystem raycastSystem;
        private Branelor.Rendering.IHighlightSystem highlightSystem;
        /// <summary>
        /// Filled once in InitApi, so entities that gain an Inspectable component later are never
        /// highlighted.
        /// </summary>
        private Entity[] inspectables;
        
        public override void InitApi() {
            base.InitApi();
            target = api.entitySystem.Find(m_target.name);
            m_nameTagSystem = api.systemAccessor.GetSystem<IEntityDataDisplaySystem>();
            
            raycastSystem = m_highlightRaycastSystem.GetComponent<ISystemBootstrap<Branelor.Physics.IRaycastSystem>>().GetSystem(api.systemAccessor, api.entityConversionSystem);
            highlightSystem = api.systemAccessor.GetSystem<Branelor.Rendering.IHighlightSystem>();
            inspectables = QueryEntities(new System.Type[] {typeof(Inspectable)}).entities;

            api.inputSystem.isCursorVisible = false;
            api.inputSystem.isCursorLocked = true;

            api.eventSystem.AddListener<Events.WeaponFiredEvent>(SimulationEventTypes.WeaponFired, OnWeaponFired);
        }

        private void OnWeaponFired(Events.WeaponFiredEvent e) {
            Vector3 targetPos = api.transformSystem.GetPosition(target);
            // Worked example: a shot from (0,0,0) along (0,0,1) with the target at (1,0,5) gives
            // the point (0,0,5), one unit from the target.
            Vector3 suppressionLocation = ClosestPoint(e.trajectory, targetPos);
            api.entitySystem.CreateFromScene("SuppressionEffect", suppressionLocation, Quaternion.identity);

            // suppression system
            Branelor.Combat.ISuppressionSystem suppressionSystem = api.systemAccessor.GetSystem<Branelor.Combat.ISuppressionSystem>();
            // The label appears only when that nearest point lies within the suppression system's
            // default distance threshold. The effect above is spawned on every shot regardless of
            // distance.
            if (Vector3.Distance(suppressionLocation, targetPos) <= suppressionSystem.defaultDistanceThreshold) {
                IReferencePointSystem refPoints = api.systemAccessor.GetSystem<IReferencePointSystem>();
                Vector3 refPointPos = refPoints.GetReferencePositionInHierarchy(target, ReferencePointType.UI_00);
                api.uiSystem.GetMenu<EntityEventTextDisplay3DMenu>().DisplayEvent(target, refPointPos, (int)SimulationEventTypes.SuppressiveAttack, "Suppressive Attack");
            }
        }

        public Vector3 ClosestPoint(Ray trajectory, Vector3 targetPos) {
            // The line runs from the ray's origin to a point 1000 direction-lengths along the ray.
            return Branelor.Math.MathDefines.ProjectPointOntoLine(trajectory.origin, trajectory.origin + trajectory.direction * 1000, targetPos);
        }

        public void ToggleName() {
            m_nameTagSystem.Toggle(target);
        }

        public void HealthEvent() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.HealthModified, new Events.HealthModifiedEvent {
                entity = target,
                curr = new Health { current = 10f, max = 20f },
                prev = new Health { current = 20f, max = 20f }
            });
        }

        public void SuppressiveAttackEvent() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressiveAttack, new Events.SuppressiveAttackEvent {
                target = target,
                suppressionChange = 0.1f
            });
        }

        public void SuppressionEvent() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressionThresholdCrossed, new Events.SuppressionThresholdCrossedEvent {
                entity = target,
                overThreshold = true
            });
        }

        public override void Update() {
            base.Update();
            RaycastHit hit = raycastSystem.Cast (raycastDistance);
            if (hit.isHit) {
                Logger.Log("hit: " + api.entitySystem.GetName(hit.hitObject));
                // Every inspectable is written each frame: true only for the one the ray hit and
                // false for all others, so the highlight follows the ray.
                for(int i = 0; i < inspectables.Length; i++) {
                    highlightSystem.SetHighlighted(inspectables[i], hit.hitObject == inspectables[i]);
                }
            } else {
                Logger.Log("no hit");
                // A miss clears the highlight from all inspectables.
                for(int i = 0; i < inspectables.Length; i++) {
                    highlightSystem.SetHighlighted(inspectables[i], false);
                }
            }
        }
    }
}
