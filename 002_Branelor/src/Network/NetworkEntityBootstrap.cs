using UnityEngine;

namespace Branelor.Network
{
    /// <summary>
    /// Gives the entity a NetworkEntity component with the value set in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    public class NetworkEntityBootstrap : EntityDataBootstrap<NetworkEntity>
    {
    }
}
