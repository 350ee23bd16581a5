/*
 * A battle drill that, whenever an item malfunctions, shows "Weapon Jammed!" as floating 3D text.
 * The text appears three units ahead of and 1.5 units above the item's owner and is anchored to
 * this drill's own entity.
 */
using Branelor;
using Branelor.Events;
using Branelor.UI;

namespace Quasator
{
	public class ForestReactToFire : BattleDrill
	{
		public override void InitApi()
		{
			base.InitApi();
			api.eventSystem.AddListener<ItemMalfunctionedEvent>(SimulationEventTypes.ItemMalfunctioned, OnItemMalfunctioned);
		}

		private void OnItemMalfunctioned(ItemMalfunctionedEvent e)
		{
			Vector3 position = api.transformSystem.GetPosition(e.owner) + api.transformSystem.GetForwardDirection(e.owner) * 3.0f + Vector3.up * 1.5f;

			api.uiSystem.GetMenu<EntityEventTextDisplay3DMenu>().DisplayEvent(api.entitySystem.ConvertToEntity(gameObject.GetInstanceID()), position, 25, "Weapon Jammed!");
		}
	}
}
