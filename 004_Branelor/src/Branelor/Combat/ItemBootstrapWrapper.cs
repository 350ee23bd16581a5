/*
 * Menu-only subclass exposing ItemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Item")]
    public class ItemBootstrapWrapper : ItemBootstrap { }
}
