/*
 * Master list of simulation event ids grouped by area; values are implicit, so ApiInitialized is 0
 * and each later member is one more than the one before it.
 */
namespace Branelor.Events
{
    /// <summary>
    /// IEventSystem and IEventCacheSystem accept these or raw ints, and EventMarker stores the type
    /// as an int, so values must stay stable: inserting a member shifts every later one, for
    /// example PlaySfx, which is now 56.
    /// </summary>
    public enum SimulationEventTypes
    {
        // ---------------------- Core ------------------
        ApiInitialized,
        LoadScene,
        ResetScene,
        StartScene,
        PauseSimulationRequest,
        BeginLoading,
        EndLoading,

        // ---------------------- Entities --------------------
        EntityCreated,
        EntityDestroyed,
        EntityComponentAdded,
        EntityComponentRemoved,

        // ---------------------- Combat --------------------

        // Weapon Events
        FireWeapon,
        EntityFireWeapon,
        EntityUseObject,
        EntitySuppress,
        WeaponFired,
        ReloadWeapon,
        WeaponReloadStarted,
        WeaponReloadFinished,

        // Combat Resolution System
        HealthModified,
        SuppressionModified,
        SuppressionThresholdCrossed,
        SuppressiveAttack,
        AttackResultCalculated,

        MalfunctionItem,
        ItemMalfunctioned,
        RepairItem,
        ItemRepairStarted,
        ItemRepairFinished,

        WeaponSafetyToggled,
        WeaponUpToggled,


        // ---------------------- Gameplay --------------------

        SetWeather,
        SetTimeOfDay,
        SetHighlight,

        DisplayFeedback,

        WaypointReached,
        PathFinished,

        SetEntityPosition,

        // ---------------------- Network ----------------------
        StartServer,
        StartHost,
        ConnectClient,
        ServerStarted,
        ServerStopped,
        ClientConnected,
        ClientDisconnected,
        Disconnect,
        CreateNetworkEntity,
        DestroyNetworkEntity,
        SendMessage,

        NetworkIDCreated,
        NetworkEntityStarted,

        // ---------------------- UI --------------------------
        TargetAcquired,
        TargetLost,
        SelectTeamRole,
        SetSimulationControlState,

        // ---------------------- Assets -----------------------
        PlayVfx,
        PlaySfx,

        // ---------------------- Dialogue --------------------
        SpeechAnalyzed,

        /// <summary>
        /// ShowModalDialog is 58, the last implicit value; CustomEvents is fixed at 10000, so
        /// project-defined types passed as ints stay clear of built-in ones as this list grows.
        /// </summary>
        ShowModalDialog,

        // ---------------------- Custom -----------------------
        CustomEvents = 10000,
    }
}
