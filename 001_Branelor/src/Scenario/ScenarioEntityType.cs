namespace Branelor.Scenario
{
    /// <summary>
    /// Members share their values with Branelor.Lorvafen.Protobuf.EntityType (Agent 0 to Vehicle 4).
    /// Keep both in the same order.
    /// </summary>
    public enum ScenarioEntityType
    {
        Agent,
        AreaOfInterest,
        Waypoint,
        Weapon,
        Vehicle
    }
}
