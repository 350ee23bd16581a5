namespace RootMotion {

    /// <summary>
    /// The three principal axes
    /// </summary>
    [System.Serializable]
    public enum Axis {
        /// <summary>
        /// Members take implicit values 0, 1, 2, so reordering changes serialized values.
        /// </summary>
        X,
        Y,
        Z
    }
}
