/*
 * Registers Blufor data through EntityDataBootstrap, hidden from Unity's component menu.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class BluforBootstrap : EntityDataBootstrap<Blufor>
    {
    }
}
