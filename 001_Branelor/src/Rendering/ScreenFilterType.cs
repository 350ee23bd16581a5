namespace Branelor.Rendering
{
    /// <summary>
    /// Members share their values with Branelor.Lorvafen.Protobuf.ScreenFilterType (NoFilter 0,
    /// NightVision 1, Infrared 2). Keep both in the same order.
    /// </summary>
    public enum ScreenFilterType
    {
        NoFilter,
        NightVision,
        Infrared
    }
}
