/*
 * Unity component that creates a SpeedSystem with no arguments and returns it as ISpeedSystem,
 * through an explicit interface implementation that calls the base GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor
{
	[AddComponentMenu( "" )]
	public class SpeedSystemBootstrap : SystemBootstrap<SpeedSystem>, ISystemBootstrap<ISpeedSystem>
	{
		protected override SpeedSystem CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new SpeedSystem();
		}

		ISpeedSystem ISystemBootstrap<ISpeedSystem>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem )
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}
	}
}
