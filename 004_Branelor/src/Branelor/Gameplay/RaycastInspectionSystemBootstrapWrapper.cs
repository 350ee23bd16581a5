/*
 * Lists the inherited raycast inspection bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("Call to Action/Gameplay/Raycast Inspection System")]
    public class RaycastInspectionSystemBootstrapWrapper : RaycastInspectionSystemBootstrap { }
}
