/*
 * Sends log text to Unity's console. Log, LogWarning and LogError go straight to the matching
 * Debug call, while LogEvent writes a line only when event logging was switched on at
 * construction. UnityLoggerBootstrap builds the logger from its inspector logEvents flag and
 * exposes it as IOutputLogSystem and ILogSystem through GetOrCreateSystem.
 */
using UnityEngine;
using Branelor.Events;

namespace Branelor
{
	public class UnityLogger : UnityBaseSystem, IOutputLogSystem, IEventLogSystem
	{
		/// <summary>
		/// Lower priority (SystemPriority.Low) than the other systems here, which use -49 and -50.
		/// </summary>
		public override int priority { get; set; } = (int)SystemPriority.Low;

		/// <summary>
		/// Defaults to off, so a logger made with the parameterless constructor ignores LogEvent.
		/// </summary>
		private bool m_logEvents = false;

		public UnityLogger() { }

		public UnityLogger(bool logEvents)
		{
			m_logEvents = logEvents;
		}

		public void Log( string msg )
		{
			Debug.Log(msg);
		}

		public void LogError( string msg )
		{
			Debug.LogError( msg );
		}

		public void LogWarning( string msg )
		{
			Debug.LogWarning( msg );
		}

		public void LogEvent( EventMarker marker, object eventData)
		{
			if(m_logEvents)
			{
				// The line reads "[Event: <type>] [<data>]"; eventData must not be null, since
				// ToString is called on it directly.
				Debug.Log( $"[Event: {marker.type}] [{eventData.ToString()}]" );
			}
		}
	}

	[AddComponentMenu( "" )]
	public class UnityLoggerBootstrap : SystemBootstrap<UnityLogger>, ISystemBootstrap<IOutputLogSystem>, ISystemBootstrap<ILogSystem>
	{
		/// <summary>
		/// Read only in CreateSystem, so later changes do not reach a logger that already exists.
		/// </summary>
		public bool logEvents = false;

		protected override UnityLogger CreateSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem)
		{
			return new UnityLogger(logEvents);
		}

		IOutputLogSystem ISystemBootstrap<IOutputLogSystem>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem )
		{
			return GetOrCreateSystem( systemAccessor,conversionSystem );
		}

		ILogSystem ISystemBootstrap<ILogSystem>.GetSystem(ISystemAccessSystem systemAccessor,IEntityConversionSystem conversionSystem )
		{
			return GetOrCreateSystem( systemAccessor,conversionSystem );
		}
	}
}
