using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class WeaponBootstrap : EntityDataBootstrap<Weapon> {}
}
