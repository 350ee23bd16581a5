/*
 * Registers a menu and a strategy that turn events of one SimulationEventTypes value, carrying
 * data of type T, into displayed text.
 */
using Branelor.Events;

namespace Branelor.UI
{
    public interface IEntityEventTextDisplaySystem : IBaseSystem
    {
        void AddEventDisplayListener<T>(SimulationEventTypes type, IEntityEventTextDisplayMenu displayer, EntityEventTextConversionStrategy<T> conversionStrategy) where T : IEntitySimulationEvent;
    }
}
