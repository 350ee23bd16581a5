/*
 * Menu-only subclass exposing OpforBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Opfor")]
    public class OpforBootstrapWrapper : OpforBootstrap { }
}
