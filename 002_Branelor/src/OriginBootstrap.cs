/*
 * Seeds the owning entity with the inspector-set Origin value through the inherited hooks.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class OriginBootstrap : EntityDataBootstrap<Origin>
    {

    }
}
