/*
 * Turns a simulation event type and its entity event data into display text.
 */
using Branelor.Events;

namespace Branelor.UI
{
    public delegate string EntityEventTextConversionStrategy<T>(SimulationEventTypes eventType, T eventData) where T : IEntitySimulationEvent;
}
