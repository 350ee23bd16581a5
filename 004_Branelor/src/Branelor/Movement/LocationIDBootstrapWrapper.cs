/*
 * Lists the inherited LocationID bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Movement
{
    [AddComponentMenu("Call to Action/Movement/LocationID")]
    public class LocationIDBootstrapWrapper : LocationIDBootstrap { }
}
