using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class DurabilityBootstrap : EntityDataBootstrap<Durability>{}
}
