/*
 * Registers MalfunctionTimer data through EntityDataBootstrap, hidden from Unity's component menu.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class MalfunctionTimerBootstrap : EntityDataBootstrap<MalfunctionTimer>
    {
    }
}
