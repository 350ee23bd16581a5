/*
 * Menu-only subclass exposing AgentBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Agent")]
    public class AgentBootstrapWrapper : AgentBootstrap { }
}
