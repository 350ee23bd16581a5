/*
 * Seeds the owning entity with the inspector-set LookAtPosition value through the inherited hooks.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class LookAtPositionBootstrap : EntityDataBootstrap<LookAtPosition>
    {

    }
}
