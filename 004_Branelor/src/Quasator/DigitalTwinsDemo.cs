/*
 * Runs a battle drill in which the avatar picked in a dropdown sets each player's prefab and
 * stats. InitApi loads a JSON table of digital twins into a static array that
 * DigitalTwinDisplayMenu also searches. It also resolves the avatar camera and registers
 * FNAccuracyCalculator. When the owning player's entity starts, its twin record is found by
 * runtimeAsset, and the record's speed and accuracy are copied into SimpleMovement.
 */
using Branelor;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Gameplay;
using Branelor.Input;
using Branelor.UI;
using System;
using UnityEngine;
using Logger = Branelor.Logger;

namespace Quasator
{
	public class DigitalTwinsDemo : BattleDrill
	{
		public TextAsset m_digitalTwinDataFile;
		public Camera m_avatarCam;
		public DigitalTwinDisplayMenu m_digitalTwinsDisplayMenu;

		private Entity avatarCam;

		private FNAccuracyCalculator FNMarksmanshipAccuracy;

		public static DigitalTwinData[] digitalTwinData;

		public override void InitApi()
		{
			// The array is static, so every instance and the menu's lookups through m_demo read
			// one shared array; a later InitApi call replaces it.
			digitalTwinData = JsonUtils.JsonDeserialize<DigitalTwinData[]>(m_digitalTwinDataFile.text);
			// Builds a fixed sample aggregate record. It is only serialized to a string and logged
			// below; nothing else reads it.
			string aggregateData = JsonUtils.JsonSerialize<DigitalTwinAggregateData>(new DigitalTwinAggregateData
			{
				ArmyOrgServerData = new DigitalTwinArmyOrgServerData
				{
					firstName = "Alex",
					middleName = "Sam",
					lastName = "Rivera",
					rank = "private",
					email = "alex.rivera@mail.example",
					organization = "Demo Training Team"
				},
				ArmyTrainingInfoSystemData = new DigitalTwinArmyTrainingInfoSystemData
				{
					height = 180,
					weight = 195
				},
				ArmyTrainingODINData = new DigitalTwinOEDataIntegrationNetworkData
				{
					unitID = 1
				},
				MarksmanshipData = new DigitalTwinMarksmanshipData
				{
					marksmanshipWeaponExp = true,
					marksmanshipWeaponFamiliarity = true,
					marksmanshipWeaponTraining = true,
					meanAim = .01f
				}
			});
			base.InitApi();
			Logger.Log(aggregateData);

			avatarCam = api.entityConversionSystem.ConvertToEntity(m_avatarCam.gameObject.GetInstanceID());

			// Add custom accuracy calculator
			FNMarksmanshipAccuracy = new FNAccuracyCalculator();
			AddInjectAndInitSystem(FNMarksmanshipAccuracy);
		}

		// Used as a linking method from the UI
		public DigitalTwinData GetDigitalTwin(int index)
		{
			return digitalTwinData[index];
		}

		public DigitalTwinData GetDigitalTwinByAvatarName(string menuDisplayAssetName)
		{
			// Linear search in which the first record whose menuDisplayAsset equals the name wins.
			// If nothing matches, it logs an error and returns a new default DigitalTwinData
			// rather than null.
			for (int i = 0; i < digitalTwinData.Length; i++)
			{
				if (digitalTwinData[i].menuDisplayAsset == menuDisplayAssetName)
				{
					return digitalTwinData[i];
				}
			}
			Logger.LogErrorFormat("GetDigitalTwinByAvatarName failed: {0} ", menuDisplayAssetName);

			return new DigitalTwinData();
		}

		public bool GetDigitalTwinByRuntimeAsset(string runtimeAsset, out DigitalTwinData data)
		{
			// Uses the same search keyed on runtimeAsset, but reports a miss only through the
			// return value, with no log, and leaves data set to a new default instance.
			for (int i = 0; i < digitalTwinData.Length; i++)
			{
				if (digitalTwinData[i].runtimeAsset == runtimeAsset)
				{
					data = digitalTwinData[i];
					return true;
				}
			}
			data = new DigitalTwinData();
			return false;
		}

		protected override void OnTabPressed()
		{
			// The lock and the visibility flip together. The HUD is then shown only when the
			// cursor ends up locked, so unlocking the cursor hides it and locking it again shows
			// it.
			api.inputSystem.ToggleCursorLock();
			api.inputSystem.ToggleCursorVisibility();

			api.uiSystem.GetMenu<IHudMenu>().Show(api.inputSystem.isCursorLocked);
		}

		protected override string GetPlayerNetworkPrefab(SelectTeamRoleEvent e)
		{
			// Built from the same dropdown text as the preview, so "Red Scout" gives
			// "RedScoutDigitalTwin"; the event argument is not read.
			return m_digitalTwinsDisplayMenu.m_avatarDropdown.text.Replace(" ", "") + "DigitalTwin";
		}

		protected override void ShowTeamRoleSelectionMenu(bool show)
		{
			base.ShowTeamRoleSelectionMenu(show);
			api.uiSystem.GetMenu<DigitalTwinDisplayMenu>().Show(show);

			api.entitySystem.SetActive(avatarCam, show);
		}

		protected override void OnNetworkEntityStarted(NetworkEntityStartedEvent e)
		{
			base.OnNetworkEntityStarted(e);

			// Apply the digital twin data to the movement speed and accuracy
			if (e.isOwner &&
				ecs.HasComponent<Human>(e.entity) &&
				ecs.HasComponent<DigitalTwinData>(e.entity))
			{
				DigitalTwinData data = ecs.GetComponent<DigitalTwinData>(e.entity);
				// The out argument overwrites data, so on success the component is replaced by the
				// full record from the JSON table before the movement values are copied from it.
				if (GetDigitalTwinByRuntimeAsset(data.runtimeAsset, out data))
				{
					ecs.SetComponent(e.entity, data);

					SimpleMovement movement = unityCompSystem.GetComponent<SimpleMovement>(e.entity);
					movement.movementSpeed = data.movementSpeed;

					movement.accuracyCalculator = api.systemAccessor.GetSystem<IAccuracyCalculationSystem>();
					movement.shootingAccuracy = data.accuracy;
				}
				else
				{
					Logger.LogErrorFormat("Couldn't find digital twin {0}", data.runtimeAsset);
				}
			}
		}
	}
}
