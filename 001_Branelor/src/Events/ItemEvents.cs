using Branelor.Combat;

namespace Branelor.Events
{
	/// <summary>
	/// Struct used to notify systems that a player has equipped an item
	/// </summary>
	public struct ItemEquippedEvent : IEntitySimulationEvent
	{
		///<summary>
		/// Entity that owns the item
		///</summary>
		public Entity owner;

		///<summary>
		/// Item being equipped
		///</summary>
		public Entity item;
		
		///<summary>
		/// Slot location of the item
		///</summary>
		public EquipmentSlot slot;

		/// <summary>
		/// The owner doubles as the event's entity, so listeners keyed on the owner receive it.
		/// </summary>
		public Entity entity => owner;
	}

	/// <summary>
	/// Struct used to notify systems that the player has removed an item
	/// </summary>
	public struct ItemRemovedEvent : IEntitySimulationEvent
	{
		///<summary>
		/// Entity that owns the item
		///</summary>
		public Entity owner;

		///<summary>
		/// Item being removed
		///</summary>
		public Entity item;

		/// <summary>
		/// The owner is the event's entity, matching ItemEquippedEvent.
		/// </summary>
		public Entity entity => owner;
	}

	/// <summary>
	/// Struct used to notify systems that an item has finished malfunctioning
	/// </summary>
	public struct ItemMalfunctionFinishedEvent : IEntitySimulationEvent
	{
		///<summary>
		/// Entity that owns the item
		///</summary>
		public Entity owner;

		///<summary>
		/// Item that malfunctioned
		///</summary>
		public Entity item;

		/// <summary>
		/// Length of the malfunction, in the same units the relay passes to the weapon action
		/// system.
		/// </summary>
		public float duration;

		public Entity entity => owner;
	}

	/// <summary>
	/// Struct used to notify systems that an item has finished repairing
	/// </summary>
	public struct ItemRepairFinishedEvent : IEntitySimulationEvent
	{
		///<summary>
		/// Entity that owns the item
		///</summary>
		public Entity owner;

		///<summary>
		/// Item being repaired
		///</summary>
		public Entity item;

		/// <summary>
		/// Length of the repair, in the same units the relay passes to the weapon action system.
		/// </summary>
		public float duration;

		public Entity entity => owner;
	}
}
