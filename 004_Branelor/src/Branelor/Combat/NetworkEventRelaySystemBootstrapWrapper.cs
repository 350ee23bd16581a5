/*
 * Menu-only subclass listing NetworkEventRelaySystemBootstrap under the Network submenu, not
 * Combat.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Network/Network Event Relay System")]
    public class NetworkEventRelaySystemBootstrapWrapper : NetworkEventRelaySystemBootstrap {
    }
}
