/*
 * A scene component that gives EntityDataBootstrap the Inspectable type; all behavior comes from
 * the base class.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class InspectableBootstrap
        : EntityDataBootstrap<Inspectable>
    {
    }
}
