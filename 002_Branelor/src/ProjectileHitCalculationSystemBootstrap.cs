/*
 * Unity component that builds a ProjectileHitCalculationSystem with the inspector's m_logHits flag
 * and returns it as IProjectileHitCalculationSystem through GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor
{
	[AddComponentMenu( "" )]
	public class ProjectileHitCalculationSystemBootstrap : SystemBootstrap<ProjectileHitCalculationSystem>, ISystemBootstrap<IProjectileHitCalculationSystem>
	{
		/// <summary>
		/// The value is copied into the constructor in CreateSystem, so changing it later does not
		/// reach a system that already exists.
		/// </summary>
		public bool m_logHits = false;

		public IProjectileHitCalculationSystem GetSystem( ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem( systemAccessor,conversionSystem );
		}

		protected override ProjectileHitCalculationSystem CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new ProjectileHitCalculationSystem(m_logHits);
		}
	}
}
