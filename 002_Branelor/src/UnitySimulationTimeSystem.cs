/*
 * Exposes Unity's frame timing as ISimulationTimeSystem, with deltaTime multiplied by an
 * adjustable deltaTimeScaler; the bootstrap creates the system with no arguments.
 */
using UnityEngine;

namespace Branelor
{
	public class UnitySimulationTimeSystem : UnityBaseSystem, ISimulationTimeSystem
	{
		/// <summary>
		/// Comes straight from Time.time, so deltaTimeScaler does not affect it; with a scaler of
		/// 0.5, summed deltaTime grows at half this rate.
		/// </summary>
		public float numSecondsSinceSimulationStart => Time.time;

		/// <summary>
		/// A 0.02 s frame with a scaler of 0.5 reports 0.01 s. The scaler is not range-checked, so
		/// 0 gives zero and a negative value flips the sign.
		/// </summary>
		public float deltaTime => ( Time.deltaTime * deltaTimeScaler );

		public float deltaTimeScaler
		{
			get
			{
				return m_deltaTimeScaler;
			}
			set
			{
				m_deltaTimeScaler = value;
			}
		}
		private float m_deltaTimeScaler = 1.0f;
	}

	[AddComponentMenu( "" )]
	public class UnitySimulationTimeSystemBootstrap : SystemBootstrap<UnitySimulationTimeSystem>, ISystemBootstrap<ISimulationTimeSystem>
	{
		protected override UnitySimulationTimeSystem CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new UnitySimulationTimeSystem();
		}

		ISimulationTimeSystem ISystemBootstrap<ISimulationTimeSystem>.GetSystem( ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}
	}
}
