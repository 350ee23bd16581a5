using System;
using UnityEngine;
using Branelor.Combat;
using Branelor.Events;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class TeamRoleSelectionMenu : UnityMenu, ITeamRoleSeletionMenu {

		public Dropdown m_roleDropdown;
		public ToggleUGUI m_blueTeamToggle;
		private string[] m_initialOptions;

		public override void Init()
		{
			base.Init();
			// Kept so ResetRoles can restore the dropdown's original role list.
			m_initialOptions = m_roleDropdown.GetItems();
		}

		/// <summary>
		/// Set team on UI
		/// </summary>
		/// <param name="id"></param>
		/// <param name="force"></param>
		public void SetTeam(int id, Forces force)
		{
			// Only the force is shown. The id is ignored.
			m_blueTeamToggle.isOn = (force == Forces.Blufor);
		}

		/// <summary>
		/// Set role on the UI
		/// </summary>
		/// <param name="role"></param>
		public void SetRole(RoleType role)
		{
			// Assumes the dropdown order matches the enum's integer values. This stops holding
			// once roles are removed.
			m_roleDropdown.selection = (int)role;
		}

		/// <summary>
		/// Dispatch the selection event
		/// </summary>
		public void SelectTeamRole()
		{
			api.eventSystem.DispatchEvent(SimulationEventTypes.SelectTeamRole, new SelectTeamRoleEvent() {
				team = new Team() {
					id = 0,
					force = m_blueTeamToggle.isOn? Forces.Blufor : Forces.Opfor,
				},
				role = Convert(m_roleDropdown.text),
			});
		}

		public void ResetRoles()
		{
			m_roleDropdown.ClearItems();
			m_roleDropdown.AddItems(m_initialOptions);
			// Sets 1 and then 0 so that selecting index 0 is a real change from the previous
			// value.
			m_roleDropdown.selection = 1;
			m_roleDropdown.selection = 0;
		}

		public void AddRole(RoleType role)
		{
			m_roleDropdown.AddItem(role.ToString());
		}

		public void RemoveRole(RoleType role)
		{
			var existingRoles = m_roleDropdown.GetItems();
			for (int i=0; i<existingRoles.Length; ++i) {
				// Each item text is parsed back to a role. Only the first match is removed.
				RoleType roleI = Convert(existingRoles[i]);
				if (roleI == role) {
					m_roleDropdown.RemoveItem(i);
					return;
				}
			}			
		}

		/// <summary>
		/// Converts the input text to the appropriate RoleType
		/// </summary>
		/// <returns>The convert.</returns>
		/// <param name="text">Text.</param>
		private RoleType Convert(string text)
		{
			// assuming role names match enum values
			return EnumUtils.ParseEnum<RoleType>(text.Replace(" ", ""));
		}
	}
} // Branelor.UI
