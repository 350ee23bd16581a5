/*
 * Menu-only subclass listing TeamBootstrap at the menu's top level, outside Combat.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Team")]
    public class TeamBootstrapWrapper : TeamBootstrap { }
}
