using UnityEngine;

namespace Branelor.Audio
{
    /// <summary>
    /// Creates the audio system that plays clips by name, exposed as IAudioSystem to other
    /// bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoAudioClipSystemBootstrap : SystemBootstrap<UnityMonoAudioClipSystem>, ISystemBootstrap<IAudioSystem>
    {
        /// <summary>
        /// May be left empty; the system then searches the scene in Init.
        /// </summary>
        public UnityMonoAudioClipCache m_clipCache;

        protected override UnityMonoAudioClipSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoAudioClipSystem(m_clipCache);
        }

        IAudioSystem ISystemBootstrap<IAudioSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
