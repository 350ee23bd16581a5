namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Attachment Target bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Attachment Target")]
    public class AttachmentTargetBootstrapWrapper : AttachmentTargetBootstrap { }
}
