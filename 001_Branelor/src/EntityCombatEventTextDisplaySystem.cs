/*
 * Turns three kinds of combat simulation events (health changes, suppression threshold crossings
 * and suppressive attacks) into short colour-tagged strings for the text display menu given at
 * construction. Init registers one converter per event type through the inherited
 * AddEventDisplayListener, so no text appears for events fired before Init runs. Each converter
 * returns formatted text, or an empty string when there is nothing to report.
 */
using System;

using Branelor.Events;
using Branelor.Gameplay;

namespace Branelor
{
    namespace UI
    {
        public class EntityCombatEventTextDisplaySystem : EntityEventMenuTextDisplaySystem
        {
            IEntityEventTextDisplayMenu textDisplayMenu;

            public EntityCombatEventTextDisplaySystem(ReferencePointType displayRefPoint, IEntityEventTextDisplayMenu textDisplayMenu) : base(displayRefPoint)
            {
                this.textDisplayMenu = textDisplayMenu;
            }

            public override void Init()
            {
                base.Init();

                // All three listeners share one menu; the inherited Display passes the event type
                // to it as an int alongside the converted text.
                AddEventDisplayListener<HealthModifiedEvent>(SimulationEventTypes.HealthModified, textDisplayMenu, CreateHealthModifiedText);
                AddEventDisplayListener<SuppressionThresholdCrossedEvent>(SimulationEventTypes.SuppressionThresholdCrossed, textDisplayMenu, CreateSuppressionThresholdCrossedText);
                AddEventDisplayListener<SuppressiveAttackEvent>(SimulationEventTypes.SuppressiveAttack, textDisplayMenu, CreateSuppressiveAttackText);
            }

            // Creates display text for a health modified event
            string CreateHealthModifiedText(SimulationEventTypes type, HealthModifiedEvent data)
            {
                // A negative difference is damage and a positive one is healing, for example prev
                // 80 and curr 65 give -15.
                var diff = data.curr.current - data.prev.current;
                // An empty string is still handed to the menu by the inherited Display, which does
                // not skip it.
                if (diff == 0)
                    return "";

                var isDamage = (diff < 0);
                var color = isDamage ? "red" : "green";
                // The sign is written out and the absolute value appended, so -15 renders as "-15
                // HP" in red and +20 as "+20 HP" in green.
                return string.Format("<color={0}>{1}{2} HP</color>", color, isDamage ? "-" : "+", Math.MathDefines.Abs(diff));

            }

            // Creates display text for a suppression threshold crossed event
            string CreateSuppressionThresholdCrossedText(SimulationEventTypes type, SuppressionThresholdCrossedEvent data)
            {
                // overThreshold true shows "Suppressed!" and false shows "Unsuppressed!", both in
                // yellow.
                return string.Format("<color=yellow>{0}</color>", data.overThreshold ? "Suppressed!" : "Unsuppressed!");
            }

            // Creates display text for a suppressive attack event
            string CreateSuppressiveAttackText(SimulationEventTypes type, SuppressiveAttackEvent data)
            {
                if (data.suppressionChange == 0)
                    return "";

                // The raw value is printed with no sign added, so a negative change shows only its
                // own minus.
                return string.Format("<color=yellow>Suppressive Attack {0}</color>", data.suppressionChange);
            }
        }
    }
}
