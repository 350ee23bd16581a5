/*
 * Shows a 3D preview and the stats of the avatar chosen in a dropdown. SetAvatar builds a prefab
 * name from the dropdown text and replaces the previous preview entity with one spawned at the
 * marker's pose. It then passes the matching record from DigitalTwinsDemo's twin table to
 * SetAvatarStats, which fills the labels.
 */
using Branelor;
using Branelor.Events;
using Branelor.Input;
using Branelor.UI;
using System;
using UnityEngine;

namespace Quasator
{
	public class DigitalTwinDisplayMenu : UnityMenu
	{
		public DigitalTwinsDemo m_demo;
		public Dropdown m_avatarDropdown;

		public Label m_nameLabel;
		public Label m_rankLabel;
		public Label m_weightLabel;
		public Label m_heightLabel;
		public Label m_accuracyLabel;
		public Label m_speedLabel;

		public GameObject marker;

		private Entity digitalTwinPreviewCharacter;

		public override void Init()
		{
			base.Init();

			SetAvatar(0);
		}

		// This has to be public so it can be linked from the UI
		public void SetAvatar(int selection)
		{
			// The selection argument is not read. A dropdown showing "Red Scout" gives
			// "RedScoutAvatarPrefab", which must equal a record's menuDisplayAsset for the stats
			// lookup to succeed.
			string currentSelectedavatar = m_avatarDropdown.text.Replace(" ", "") + "AvatarPrefab";
			if (digitalTwinPreviewCharacter != Entity.Null)
			{
				api.entitySystem.Destroy(digitalTwinPreviewCharacter);
			}

			digitalTwinPreviewCharacter = api.entitySystem.CreateFromPreset(currentSelectedavatar,
				marker.transform.position.ToVector3(),
				marker.transform.rotation.ToQuaternion());

			SetAvatarStats(m_demo.GetDigitalTwinByAvatarName(currentSelectedavatar));
		}

		public void SetAvatarStats(DigitalTwinData data)
		{
			m_nameLabel.text = string.Format("Name: {0} {1}", data.firstName, data.lastName);
			m_rankLabel.text = string.Format("Rank: {0}", data.rank);
			m_weightLabel.text = string.Format("Weight: {0} lbs", data.weight.ToString("f0"));
			// Converts centimetres to feet. A height of 180 gives 5.906 feet, which is shown as
			// 5'11": the floored 5 feet, then the remainder times 12 (10.87) rounded.
			float heightInFeet = data.height / 30.48f;
			m_heightLabel.text = string.Format("Height: {0}'{1}\"", (int)Math.Floor(heightInFeet), ((heightInFeet - Math.Truncate(heightInFeet)) * 12).ToString("f0"));
			m_accuracyLabel.text = string.Format("Accuracy: {0}%", (data.accuracy * 100).ToString("f0"));
			m_speedLabel.text = string.Format("Speed: {0} m/s", data.movementSpeed.ToString("f2"));
		}
	}
}
