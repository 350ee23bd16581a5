/*
 * Menu-only subclass exposing LeadFireTeamBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Lead Fire Team")]
    public class LeadFireTeamBootstrapWrapper : LeadFireTeamBootstrap { }
}
