/*
 * Each frame casts a ray and keeps at most one entity highlighted: the entity the ray hits, if it
 * has a Highlightable component. The highlight calls are passed through to the highlight system
 * given at construction. This class only decides which entity should be highlighted and tracks it
 * in currentHighlight.
 */
namespace Branelor
{
    namespace UI
    {
        public class RaycastHighlightSystem : BaseSystem, Rendering.IHighlightSystem, IComponentVerificationSystem
        {
            Physics.IRaycastSystem raycastSystem;
            Rendering.IHighlightSystem highlightSystem;
            float distance;

            /// <summary>
            /// Set back to Entity.Null whenever the ray stops hitting a highlightable entity.
            /// </summary>
            Entity currentHighlight;

            public RaycastHighlightSystem(Physics.IRaycastSystem raycastSystem, Rendering.IHighlightSystem highlightSystem, float castDistance)
            {
                this.raycastSystem = raycastSystem;
                this.highlightSystem = highlightSystem;
                distance = castDistance;
            }

            public bool HasRequiredComponents(Entity entity)
            {
                return ecs.HasComponent<Highlightable>(entity);
            }

            public bool IsHighlighted(Entity entity)
            {
                return highlightSystem.IsHighlighted(entity);
            }

            public void SetHighlighted(Entity entity, bool isHighlighted)
            {
                highlightSystem.SetHighlighted(entity, isHighlighted);
            }

            public void ToggleHighlight(Entity entity)
            {
                highlightSystem.ToggleHighlight(entity);
            }

            public override void Update(float dt)
            {
                base.Update(dt);

                var hit = raycastSystem.Cast(distance);

                // Still on the same entity, so nothing changes and there is no off-then-on
                // flicker.
                if (hit.isHit && hit.hitObject == currentHighlight)
                    return;

                // When switching targets the old highlight is turned off before the new one is
                // turned on.
                if (hit.isHit && HasRequiredComponents(hit.hitObject))
                {
                    if (currentHighlight != Entity.Null)
                    {
                        SetHighlighted(currentHighlight, false);
                    }

                    currentHighlight = hit.hitObject;
                    SetHighlighted(currentHighlight, true);
                }
                else
                {
                    // Reached on a miss or on a hit without Highlightable; either way the current
                    // highlight is cleared.
                    if (currentHighlight != Entity.Null)
                    {
                        SetHighlighted(currentHighlight, false);
                        currentHighlight = Entity.Null;
                    }
                }
            }
        }
    }
}
