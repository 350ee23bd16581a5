/*
 * Menu-only subclass exposing MalfunctionTimerBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/MalfunctionTimer")]
    public class MalfunctionTimerBootstrapWrapper : MalfunctionTimerBootstrap { }
}
