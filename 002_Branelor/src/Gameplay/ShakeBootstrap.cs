/*
 * Binds Shake to the generic EntityDataBootstrap and adds no behavior of its own.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class ShakeBootstrap : EntityDataBootstrap<Shake>
    {

    }
}
