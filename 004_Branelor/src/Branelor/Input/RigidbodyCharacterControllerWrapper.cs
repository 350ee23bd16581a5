/*
 * Lists the inherited rigidbody character controller, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Input
{
    [AddComponentMenu("Call to Action/Input/Rigidbody Character Controller")]
    public class RigidbodyCharacterControllerWrapper : RigidbodyCharacterController { }
}
