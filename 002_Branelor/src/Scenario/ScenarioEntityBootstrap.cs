/*
 * Marks ScenarioEntity as entity data; all behaviour comes from the generic EntityDataBootstrap
 * base.
 */
using UnityEngine;

namespace Branelor.Scenario
{
    [AddComponentMenu("")]
    public class ScenarioEntityBootstrap : EntityDataBootstrap<ScenarioEntity>
    {
    }
}
