using System.Collections.Generic;
using Branelor.Events;

namespace Branelor.Combat
{
	/// <summary>
	/// Tracks items per owner; slots live on each item's EquipmentSlot component.
	/// </summary>
	public class EquipmentSystem : BaseSystem, IEquipmentSystem
	{
		private Dictionary<Entity, List<Entity>> m_entityEquipment = new Dictionary<Entity, List<Entity>>();

		/// <returns> Item's slot </returns>
		public int Equip(Entity owner, Entity item)
		{
			// Picks the slot one above the highest slot in use.
			return Equip(owner, item, new EquipmentSlot(){value = FindEmptySlot(owner)});
		}

		/// <returns> Item's slot </returns>
		public int Equip(Entity owner, Entity item, EquipmentSlot slot)
		{
			if (!m_entityEquipment.ContainsKey(owner))
			{
				m_entityEquipment.Add(owner, new List<Entity>());
			}

			m_entityEquipment[owner].Add(item);
			// A bootstrap that equips at start-up runs before the system has an ECS to hold the slot.
			ecs?.SetComponent(item, slot);
			
			return slot.value;
		}

		public void Unequip(Entity owner, Entity item)
		{
			if (EntityExists(owner))
			{
				m_entityEquipment[owner].Remove(item);
			}
		}
		
		/// <summary>
		/// Get the item from the entity's equipment from the slot
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="slot"></param>
		/// <returns></returns>
		public Entity GetItemFromSlot(Entity owner, int slot)
		{
			Entity item = Entity.Null;

			if (!EntityExists(owner))
			{
				Logger.LogErrorFormat("Entity {0} doesn't have equipment", GetEntityName(owner));
				return item;
			}
			
			// Returns the first item whose slot matches. Items without a slot are never found.
			List<Entity> equipment = m_entityEquipment[owner];
			
			for (int i = 0; i < equipment.Count; i++)
			{
				if (ecs.HasComponent<EquipmentSlot>(equipment[i]))
				{
					if (ecs.GetComponent<EquipmentSlot>(equipment[i]).value == slot)
					{
						item = equipment[i];
						break;
					}
				}
			}

			if (item == Entity.Null)
			{
				Logger.LogErrorFormat("Entity {0} doesn't have item in slot {1}", GetEntityName(owner), slot);
			}
			
			return item;
		}

		public bool HasItem(Entity owner, Entity item)
		{
			if (!m_entityEquipment.ContainsKey(owner))
			{
				return false;
			}

			return m_entityEquipment[owner].Contains(item);
		}

		private bool EntityExists(Entity entity)
		{
			return m_entityEquipment.ContainsKey(entity);
		}

		/// <summary>
		/// An owner with no items starts at 0, and gaps are never reused. Slots 0 and 2 give 3.
		/// </summary>
		private int FindEmptySlot(Entity owner)
		{
			if (!EntityExists(owner))
				return 0;
			
			int min = -1;
			
			List<Entity> equipment = m_entityEquipment[owner];
			
			for (int i = 0; i < equipment.Count; i++)
			{
				// only items with a slot component are counted
				if (ecs.HasComponent<EquipmentSlot>(equipment[i]))
				{
					EquipmentSlot slot = ecs.GetComponent<EquipmentSlot>(equipment[i]);

					if (min < slot.value)
					{
						min = slot.value;
					}
				}
			}

			min++; // Because we need the first open slot, which should be +1 of the largest one
			
			return min;
		}

		/// <summary>
		/// Linear scan over all owners; if an item is in several lists, the first found wins.
		/// </summary>
		public Entity GetOwner(Entity item)
		{
			foreach (var keyPair in m_entityEquipment)
			{
				if (keyPair.Value.Contains(item))
				{
					return keyPair.Key;
				}
			}
			
			Logger.LogWarningFormat("Item {0} does not have an owner", GetEntityName(item));

			return Entity.Null;
		}

		/// <summary>
		/// Get the slot for item equip in the entity
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="item"></param>
		/// <returns></returns>
		public int GetItemSlot(Entity owner, Entity item)
		{
			// Returns 0 on failure, which cannot be told apart from slot 0.
			if (!EntityExists(owner))
			{
				Logger.LogErrorFormat("Entity {0} doesn't have equipment", GetEntityName(owner));
				return 0;
			}
			
			List<Entity> equipment = m_entityEquipment[owner];
			int index = equipment.FindIndex(i => i == item);

			if (index == -1)
			{
				Logger.LogErrorFormat("Entity {0} doesn't own item {1}", GetEntityName(owner), GetEntityName(item));
				return 0;
			}
			
			// Assumes the item has an EquipmentSlot component.
			return ecs.GetComponent<EquipmentSlot>(equipment[index]).value;
		}

		/// <summary>
		/// Returns the first matching item in equip order.
		/// </summary>
		public Entity GetItem<T>(Entity owner)
			where T : IItem
		{
			if (!EntityExists(owner))
				return Entity.Null;
			
			List<Entity> equipment = m_entityEquipment[owner];

			for (int i = 0; i < equipment.Count; i++)
			{
				if (ecs.HasComponent<T>(equipment[i]))
				{
					return equipment[i];
				}
			}
			
			Logger.LogErrorFormat("Get item failed for {0} with type {1}", GetEntityName(owner), typeof(T).ToString());
			
			return Entity.Null;
		}
		
		public bool HasItem<T>(Entity owner)
			where T : IItem
		{
			if (!EntityExists(owner))
				return false;
			
			List<Entity> equipment = m_entityEquipment[owner];

			for (int i = 0; i < equipment.Count; i++)
			{
				if (ecs.HasComponent<T>(equipment[i]))
				{
					return true;
				}
			}
			
			return false;
		}

		/// <summary>
		/// Returns null, not an empty array, for an unknown owner.
		/// </summary>
		public Entity[] GetItems(Entity owner)
		{
			Entity[] equipment = null;

			if (EntityExists(owner))
			{
				equipment = m_entityEquipment[owner].ToArray();
			}
			
			return equipment;
		}
	}
}
