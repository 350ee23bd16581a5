/*
 * Menu-only subclass exposing CivilianBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Civilian")]
    public class CivilianBootstrapWrapper : CivilianBootstrap { }
}
