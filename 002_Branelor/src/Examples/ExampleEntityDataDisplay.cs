/*
 * Finds the entity whose name matches the assigned GameObject and lets UI callbacks toggle its
 * data display or dispatch health, suppressive-attack and suppression events about it. These
 * events are made up here rather than produced by combat, so display systems can be tried out.
 */
using Branelor.Events;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Examples
{
	public class ExampleEntityDataDisplay : UnityApplicationEntryPoint
	{
		public GameObject m_target;
		
		private IEntityDataDisplaySystem m_entityDataDisplaySystem;
		private IEntityDataDisplaySystem m_nameTagSystem;
		private Entity target;
		
		public override void InitApi()
		{
			base.InitApi();

			// InitApi runs from Awake, so m_target must already be assigned when the scene loads;
			// the entity is resolved by the GameObject's name.
			target = api.entitySystem.Find(m_target.name);

			m_nameTagSystem = api.systemAccessor.GetSystem<IEntityDataDisplaySystem>();
		}

		public void ToggleName()
		{
			m_nameTagSystem.Toggle(target);
		}

		public void HealthEvent()
		{
			// Reports a drop from 20 to 10 of a maximum of 20, which is half the health lost; only
			// an event is sent, and the entity's own Health is not set here.
			api.eventSystem.DispatchEvent(SimulationEventTypes.HealthModified, new HealthModifiedEvent() {entity = target, curr = new Health() {current = 10, max = 20}, prev = new Health() {current = 20, max = 20} });

		}

		public void SuppressiveAttackEvent()
		{
			api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressiveAttack, new SuppressiveAttackEvent() {target = target, suppressionChange = .1f});
		}

		public void SuppressionEvent()
		{
			api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressionThresholdCrossed, new SuppressionThresholdCrossedEvent() {entity = target, overThreshold = true});
		}
	}
}
