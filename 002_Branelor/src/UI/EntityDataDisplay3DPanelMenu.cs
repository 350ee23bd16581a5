/*
 * A world-space panel that moves itself to a given position and appends text lines describing an
 * entity. It adds the name, then the id, then at most one stat line, checked in the order Health,
 * AmmoCapacity, Durability. Each line is a copy of the label template added to the layout group.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class EntityDataDisplay3DPanelMenu
            : UnityMenu, IEntityDataDisplayMenu
    {
		public ImageUGUI m_panel;
		public LayoutGroup m_displayLineLayout;
		public Label m_displayLineTemplate;

        public void DisplayEntityData(Entity entity, Vector3 position)
        {
            // This moves the panel's own entity, not the inspected one.
            api.transformSystem.SetPosition(GetEntity(), position);

            // Name
            AddDataLine("Name: " + api.entitySystem.GetName(entity));

            // ID
            AddDataLine("ID: " + entity.id.ToString());

            // Display one important stat.
            if (api.entityComponentSystem.HasComponent<Health>(entity))
            {
                // Health takes priority, so an entity carrying both Health and AmmoCapacity shows
                // only a line such as "Health: 40 / 100".
                Health health = api.entityComponentSystem.GetComponent<Health>(entity);
                AddDataLine(string.Format("Health: {0} / {1}", health.current, health.max));
            }
            else if (api.entityComponentSystem.HasComponent<Combat.AmmoCapacity>(entity))
            {
                Combat.AmmoCapacity ammo = api.entityComponentSystem.GetComponent<Combat.AmmoCapacity>(entity);
                AddDataLine(string.Format("Ammo: {0} / {1}", ammo.currentRounds, ammo.maxRounds));
            }
            else if (api.entityComponentSystem.HasComponent<Combat.Durability>(entity))
            {
                // Durability is reached only when the entity has neither Health nor AmmoCapacity;
                // with none of the three, only the name and id lines appear.
                Combat.Durability durability = api.entityComponentSystem.GetComponent<Combat.Durability>(entity);
                AddDataLine(string.Format("Durability: {0} / {1}", durability.current, durability.max));
            }
        }

        private void AddDataLine(string line)
        {
            // The template is looked up by its name and cloned into the layout, and the Label on
            // the returned entity then gets the text.
            Entity lineEntity = AddToLayoutFromScene(m_displayLineLayout, m_displayLineTemplate.name);
            compSystem.GetComponent<Label>(lineEntity).text = line;
        }
    }
}
