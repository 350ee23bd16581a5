/*
 * Listener callback type for IEventSystem, taking one event payload of type T.
 */
namespace Branelor.Events
{
    public delegate void SimulationEvent<T>(T eventData);
}
