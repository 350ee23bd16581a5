using Branelor.Events;
using Branelor.Gameplay;

namespace Branelor
{
    namespace UI
    {
        /// <summary>
        /// Base for systems that show short text over an entity when a simulation event fires.
        /// </summary>
        public class EntityEventMenuTextDisplaySystem : BaseSystem, IEntityEventTextDisplaySystem
        {
            ReferencePointType displayRefPoint;

            public EntityEventMenuTextDisplaySystem(ReferencePointType displayRefPoint)
            {
                this.displayRefPoint = displayRefPoint;
            }

            // Adds a listener for the specified event type - when the event fires the display menu will update and display the information
            public void AddEventDisplayListener<T>(SimulationEventTypes type, IEntityEventTextDisplayMenu displayer, EntityEventTextConversionStrategy<T> conversionStrategy) where T : IEntitySimulationEvent
            {
                // The lambda captures type, displayer and strategy, so each registration displays
                // through its own menu and converter.
                api.eventSystem.AddListener(type, (T data) =>
                {
                    Display<T>(type, displayer, data, conversionStrategy);
                });
            }

            // Displays the event through the given display with the given hud strategy
            void Display<T>(SimulationEventTypes eventType, IEntityEventTextDisplayMenu displayer, T data, EntityEventTextConversionStrategy<T> strategy) where T : IEntitySimulationEvent
            {
                // A null strategy gives null text, but the menu is still called with the entity
                // position.
                var textData = strategy?.Invoke(eventType, data);
                // The position is worked out when the event fires, so the text appears where the
                // entity is at that moment.
                var refPos = GameplayUtils.CalculateRefPosition(api, data.entity, displayRefPoint);
                // The event type is sent as an int so the menu can tell the kinds of text apart.
                displayer.DisplayEvent(data.entity, refPos, (int)eventType, textData);
            }
        }
    }
}
