/*
 * Seeds the owning entity with the inspector-set LatLonHeight value through the inherited hooks.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class LatLonHeightBootstrap : EntityDataBootstrap<LatLonHeight>
    {

    }
}
