/*
 * Exposes settable effect names for hits on agents and hits on the ground.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface IGameplayLogicEventListenerSystem : IBaseSystem
    {
        string agentHitEffect { get; set; }
        string groundHitEffect { get; set; }

    }
}
