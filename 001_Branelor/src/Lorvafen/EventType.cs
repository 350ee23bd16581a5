namespace Branelor.Lorvafen
{
    /// <summary>
    /// Members follow the same order as Branelor.Lorvafen.Protobuf.EventType, so each has the same
    /// integer value, from DisplayFeedback 0 to EntityIdentities 28. Inserting or reordering a
    /// member in only one of the two enums breaks that match.
    /// </summary>
    public enum EventType
    {
        DisplayFeedback,
        SetEntityPosition,
        SetEntityHealth,
        EnterArea,
        SimulationState,
        EntityUpdate,
        EntityUpdates,
        WeaponMalfunction,
        SetWeather,
        SetTimeOfDay,
        SetHighlight,
        EntityCombatEngage,
        EntityCombatDisengage,
        EntitySpawn,
        SimulationStateUpdate,
        Collision,
        EntityUseObject,
        UserInterfaceInteraction,
        EntitySpeed,
        EntityRepairObject,
        EntityFireWeapon,
        EntitySuppress,
        EntityWeaponReloadStart,
        EntityWeaponReloadFinish,
        WeaponSafetyToggled,
        WeaponUpToggled,
        SpeechAnalyzed,
        EntityIdentity,
        EntityIdentities,
        WeaponMalfunctionEnd
    }
}
