namespace Branelor.Gameplay
{
    /// <summary>
    /// The transforms of the recorded entities at one time, in seconds from the start of the
    /// recording.
    /// </summary>
    [System.Serializable]
    public struct EntityTransformsSnapshot : ISnapshot
    {
        public float time { get; set; }
        public EntityTransformSnapshot[] transforms;
    }
}
