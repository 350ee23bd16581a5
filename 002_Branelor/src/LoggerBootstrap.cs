/*
 * Unity component that creates a Logger and hands it out under three interfaces:
 * IOutputLogManagementSystem, ILogManagementSystem<IOutputLogSystem> and ILogSystem. CreateSystem
 * builds the instance, and each interface request goes through the same GetOrCreateSystem call of
 * the SystemBootstrap base. The empty AddComponentMenu path keeps the component out of Unity's Add
 * Component menu.
 */
using UnityEngine;

namespace Branelor
{
	[AddComponentMenu( "" )]
	public class LoggerBootstrap : SystemBootstrap<Logger>,
		ISystemBootstrap<IOutputLogManagementSystem>,
		ISystemBootstrap<ILogManagementSystem<IOutputLogSystem>>,
		ISystemBootstrap<ILogSystem>
	{
		protected override Logger CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new Logger();
		}

		IOutputLogManagementSystem ISystemBootstrap<IOutputLogManagementSystem>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem )
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}

		ILogManagementSystem<IOutputLogSystem> ISystemBootstrap<ILogManagementSystem<IOutputLogSystem>>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}

		ILogSystem ISystemBootstrap<ILogSystem>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor,conversionSystem );
		}
	}
}
