/*
 * Creates a DefaultSuppressionSystem from two inspector-tuned thresholds and serves it as
 * ISuppressionSystem, for example to the combat resolution bootstrap.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class DefaultSuppressionSystemBootstrap : SystemBootstrap<DefaultSuppressionSystem>, ISystemBootstrap<ISuppressionSystem>
    {
        /// <summary>
        /// Both floats are copied into the system when CreateSystem runs. Later inspector edits
        /// therefore don't reach a system that already exists.
        /// </summary>
        public float m_suppressionThreshold = 0.6f;
        public float m_distanceTheshold = 10.0f;

        public ISuppressionSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override DefaultSuppressionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new DefaultSuppressionSystem(m_suppressionThreshold, m_distanceTheshold);
        }
    }
}
