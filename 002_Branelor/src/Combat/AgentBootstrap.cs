/*
 * Registers Agent data through EntityDataBootstrap, hidden from Unity's component menu.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class AgentBootstrap : EntityDataBootstrap<Agent> {}
}
