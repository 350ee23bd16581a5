/*
 * Marks SimulationID as entity data; the generic EntityDataBootstrap base supplies all behaviour.
 */
using UnityEngine;

namespace Branelor.Scenario
{
    [AddComponentMenu("")]
    public class SimulationIDBootstrap : EntityDataBootstrap<SimulationID>
    {

    }
}
