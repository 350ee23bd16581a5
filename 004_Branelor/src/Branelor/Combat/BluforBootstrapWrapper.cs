/*
 * Menu-only subclass exposing BluforBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Blufor")]
    public class BluforBootstrapWrapper : BluforBootstrap { }
}
