/*
 * Menu-only subclass exposing TrailFireTeamBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Trail Fire Team")]
    public class TrailFireTeamBootstrapWrapper : TrailFireTeamBootstrap { }
}
