/*
 * Menu for choosing a team by id and force, and a role from a list that can be added to, removed
 * from or reset.
 */
using Branelor.Combat;

namespace Branelor.UI
{
    public interface ITeamRoleSeletionMenu : IMenu, IUIElement
    {
        void SetTeam(int id, Forces force);
        void SetRole(RoleType role);
        void SelectTeamRole();
        void AddRole(RoleType role);
        void RemoveRole(RoleType role);
        void ResetRoles();
    }
}
