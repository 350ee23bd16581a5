/*
 * Marks a Unity Rigidbody as entity data; all behaviour comes from the generic EntityDataBootstrap
 * base.
 */
using UnityEngine;

namespace Branelor.Physics
{
    [AddComponentMenu("")]
    public class RigidbodyBootstrap : EntityDataBootstrap<Rigidbody>
    {
    }
}
