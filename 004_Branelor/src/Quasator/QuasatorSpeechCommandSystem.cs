using Branelor;
using Branelor.Events;
using Branelor.Combat;
using Branelor.Lorvafen;
using Branelor.UI;
using System;
using System.Collections.Generic;

namespace Quasator
{
	/// <summary>
	/// Maps recognised speech phrases to actions.
	/// </summary>
	public class QuasatorSpeechCommandSystem : BaseSystem
	{
		private delegate void DoSpeechCommand();

		private Dictionary<string, DoSpeechCommand> m_speechCommandLookupTable = new Dictionary<string, DoSpeechCommand>();

		public override void Init()
		{
			base.Init();

			api.eventSystem.AddListener<SpeechAnalyzedEvent>(SimulationEventTypes.SpeechAnalyzed, OnSpeechAnalyzed);
			
			// Dictionary.Add throws on a duplicate key, so calling Init twice would throw here.
			m_speechCommandLookupTable.Add("show entity menu", OnShowEntityMenu);
			m_speechCommandLookupTable.Add("night vision on", OnNightVisionOn);
		}

		private void OnSpeechAnalyzed(SpeechAnalyzedEvent e)
		{
			// Each command whose phrase is contained in the trimmed utterance runs, so one utterance
			// can trigger several commands. For example, "turn night vision on" matches "night vision
			// on". An utterance that is empty after trimming matches no command.
			string utterance = e.result.text.Trim();

			foreach (var command in m_speechCommandLookupTable)
			{
				if (utterance.Contains(command.Key))
				{
					command.Value();
				}
			}
		}

		private void OnShowEntityMenu()
		{
			api.systemAccessor.GetSystem<IEntityDataDisplaySystem>().Show(ecs.GetEntitiesWith(typeof(Agent)).entities, true);
		}

		private void OnNightVisionOn()
		{
		}
	}
}
