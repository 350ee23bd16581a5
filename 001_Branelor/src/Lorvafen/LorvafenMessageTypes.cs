using Branelor.Combat;
using Branelor.Scenario;
using Branelor.Speech;
using Branelor.Math;
using System;

namespace Branelor.Lorvafen
{
    /// <summary>
    /// Message sent when an entity is highlighted.
    /// </summary>
    public struct SetHighlightMessage : ILorvafenMessage
    {
        public Entity entity;
        public bool isHighlighted;
        public DateTime when;

        /// <summary>
        /// The event type is fixed per struct, so a receiver can route on eventType without knowing
        /// the concrete message type.
        /// </summary>
        public EventType eventType => EventType.SetHighlight;
    }

    /// <summary>
    /// Message sent when UTC time is changed.
    /// </summary>
    public struct SetTimeOfDayMessage : ILorvafenMessage
    {
        public DateTime timeOfDay;

        public EventType eventType => EventType.SetTimeOfDay;
    }

    /// <summary>
    /// Message sent when weather is changed.
    /// </summary>
    public struct SetWeatherMessage : ILorvafenMessage
    {
        public WeatherType weather;
        public DateTime when;

        public EventType eventType => EventType.SetWeather;
    }

    /// <summary>
    /// Message sent to give feedback to the user.
    /// </summary>
    public struct DisplayFeedBackMessage : ILorvafenMessage
    {
        public string feedbackMessage;
        public float duration;
        public DateTime when;

        public EventType eventType => EventType.DisplayFeedback;
    }

    #region combat
    /// <summary>
    /// Message sent to signal that an entity's health has changed.
    /// </summary>
    public struct SetEntityHealthMessage : ILorvafenMessage
    {
        /// <summary>
        /// The health payload is itself a message whose eventType is also SetEntityHealth, so both
        /// carry the same tag even though only this wrapper has a timestamp.
        /// </summary>
        public EntityHealthMessage entityHealth;
        public DateTime when;

        public EventType eventType => EventType.SetEntityHealth;
    }

    /// <summary>
    /// Carries a SimulationControlType, while SimulationStateUpdateMessage carries the protobuf
    /// SimulationStateType; the two are separate event types.
    /// </summary>
    public struct SimulationStateMessage : ILorvafenMessage
    {
        public SimulationControlType state;
        public DateTime when;

        public EventType eventType => EventType.SimulationState;
    }

    public struct SetEntityPositionMessage : ILorvafenMessage
    {
        public Entity entity;
        public Vector3 position;
        public DateTime when;

        public EventType eventType => EventType.SetEntityPosition;
    }

    public struct EntityCombatEngageMessage : ILorvafenMessage
    {
        public Entity entity;
        public Entity engage;
        public DateTime when;

        public EventType eventType => EventType.EntityCombatEngage;
    }

    public struct EntityCombatDisengageMessage : ILorvafenMessage
    {
        public Entity entity;
        public Entity disengage;
        public DateTime when;

        public EventType eventType => EventType.EntityCombatDisengage;
    }

    public struct EntityRepairObjectMessage : ILorvafenMessage
    {
        public Entity entity;
        public Entity repaired;
        public DateTime when;

        public EventType eventType => EventType.EntityRepairObject;
    }

    public struct WeaponMalfunctionMessage : ILorvafenMessage
    {
        public Entity firingEntity;
        public Entity weapon;
        public DateTime when;

        public EventType eventType => EventType.WeaponMalfunction;
    }

    public struct EntityUpdatesMessage : ILorvafenMessage
    {
        /// <summary>
        /// Each element is a full message with its own eventType, but the elements have no
        /// timestamp; the batch's when applies to all of them.
        /// </summary>
        public EntityUpdateMessage[] updates;
        public DateTime when;

        public EventType eventType => EventType.EntityUpdates;
    }

    /// <summary>
    /// Has no when field, so a lone update carries no time of its own.
    /// </summary>
    public struct EntityUpdateMessage : ILorvafenMessage
    {
        public Entity entity;
        public Health health;

        public EventType eventType => EventType.EntityUpdate;
    }
    #endregion combat

    #region simulation states

    public struct SimulationStateUpdateMessage : ILorvafenMessage
    {
        /// <summary>
        /// Uses the protobuf enum directly, so this message depends on the generated Protobuf
        /// types.
        /// </summary>
        public Protobuf.SimulationStateType state;
        public DateTime when;

        public EventType eventType => EventType.SimulationStateUpdate;
    }
    #endregion simulation states
        /// <summary>
        /// Declared at namespace level like the other messages, despite its deeper indentation.
        /// </summary>
        public struct EnterAreaMessage : ILorvafenMessage
        {
            public Entity entity;
            public Entity area;
            public DateTime when;

            public EventType eventType => EventType.EnterArea;
        }

    /// <summary>
    /// General health message. Allows propogating changes in health from systems
    /// that are not combat directly.
    /// </summary>
    public struct EntityHealthMessage : ILorvafenMessage
    {
        public Entity entity;
        public Health health;
        /// <summary>
        /// Other health messages have no hitBy field, so this is the only place the cause of a
        /// health change is carried.
        /// </summary>
        public Entity hitBy;

        /// <summary>
        /// Shares the SetEntityHealth event type with SetEntityHealthMessage, so a handler keyed on
        /// eventType cannot tell the two apart without checking the type.
        /// </summary>
        public EventType eventType => EventType.SetEntityHealth;
    }
    /// <summary>
    /// Message sent when an entity collides with another entity.
    /// </summary>
    public struct CollisionMessage : ILorvafenMessage
    {
        public Entity entity;
        public Entity collidedWith;
        public DateTime when;
        public EventType eventType => EventType.Collision;
    }

    /// <summary>
    /// Message sent when an entity uses an object.
    /// </summary>
    public struct EntityUseObjectMessage : ILorvafenMessage
    {
        public Entity entity;
        public Entity obj;
        public DateTime when;
        public EventType eventType => EventType.EntityUseObject;
    }

    public struct UserInterfaceInteractionMessage : ILorvafenMessage
    {
        public Entity player;
        public Entity ui;
        public Entity choice;
        public DateTime when;
        public EventType eventType => EventType.UserInterfaceInteraction;
    }
    /// <summary>
    /// Message sent when an entity is moving and the moving speed is changing.
    /// </summary>
    public struct EntitySpeedMessage: ILorvafenMessage
    {
        public Entity entity;
        public float speed;
        public DateTime when;

        public EventType eventType => EventType.EntitySpeed;
    }

    /// <summary>
    /// Represents a speech analysis result produced by the simulation.
    /// </summary>
    public struct SpeechAnalyzedEvent : ILorvafenMessage, Events.ISimulationEvent
    {
        /// <summary>
        /// The Entity that spoke.
        /// </summary>
        public Entity speaker;

        /// <summary>
        /// The analysis result.
        /// </summary>
        public SpeechAnalysisResult result;

        public EventType eventType => EventType.SpeechAnalyzed;
    }

    /// <summary>
    /// Message sent when a SimulatedEntity's identity is known, or has changed.
    /// </summary>
    public struct EntityIdentityMessage : ILorvafenMessage, Events.ISimulationEvent
    {
        public Entity entity;
        public RoleType role;
        public bool isHuman;
        /// <summary>
        /// No timestamp is carried, so the order of arrival is the only ordering of identity
        /// changes.
        /// </summary>
        public EventType eventType => EventType.EntityIdentity;
    }

    /// <summary>
    /// Message sent when a group of entity's identities have changed.
    /// </summary>
    public struct EntityIdentitiesMessage : ILorvafenMessage, Events.ISimulationEvent
    {
        /// <summary>
        /// The batch has no timestamp of its own, and neither do the identity messages it holds.
        /// </summary>
        public EntityIdentityMessage[] msgs;
        public EventType eventType => EventType.EntityIdentities;
    }
}
