/*
 * Menu-only subclass exposing SinglePlayerEventRelaySystemBootstrap in the editor's Add Component
 * menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Single Player Event Relay System")]
    public class SinglePlayerEventRelaySystemBootstrapWrapper : SinglePlayerEventRelaySystemBootstrap { }
}
