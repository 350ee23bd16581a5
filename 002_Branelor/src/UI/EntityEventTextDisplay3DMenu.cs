/*
 * Spawns floating event text. DisplayEvent clones the text menu entity at a position, sets its
 * label, parents it to the entity and eases it upward. When the ease ends, OnEaseFinished hides
 * and destroys the clone.
 */
using Branelor.Math.Easing;

namespace Branelor.UI
{
    [UnityEngine.AddComponentMenu("")]
    public class EntityEventTextDisplay3DMenu
            : UnityMenu, IEntityEventTextDisplayMenu
    {
		public TextMenu m_textMenu;

		public void DisplayEvent(Entity entity, Vector3 position, int eventType, string text)
        {
            // The clone copies the template's rotation, so it faces the same way.
            Entity inst = api.entitySystem.Create(m_textMenu.myEntity, position, api.transformSystem.GetRotation(m_textMenu.myEntity));
            compSystem.GetComponent<TextMenu>(inst).m_label.text = text;
            api.transformSystem.SetParent(inst, entity);
            // The clone is offset one unit up, linearly, over a duration of 3.0. The returned ease
            // id ties the finish callback to this clone.
            int id = easingSystem.EasePositionOffset(inst, new Vector3(0, 1, 0), 3.0f, EasingType.Linear);

            easingSystem.AddOnEntityDurationFinished(id, OnEaseFinished);
        }

        private void OnEaseFinished(int easeID, Entity entity)
        {
            compSystem.GetComponent<TextMenu>(entity).Show(false);
            api.entitySystem.Destroy(entity, 1);
        }
    }
}
