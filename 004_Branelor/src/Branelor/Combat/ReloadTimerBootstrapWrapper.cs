/*
 * Menu-only subclass exposing ReloadTimerBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Reload Timer")]
    public class ReloadTimerBootstrapWrapper : ReloadTimerBootstrap { }
}
