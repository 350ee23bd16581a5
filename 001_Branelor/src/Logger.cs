using System.Collections.Generic;

namespace Branelor
{
    /// <summary>
    /// Log output for the whole program: the static Log calls format the message and hand it to
    /// every IOutputLogSystem added to the Logger. With none added, messages are dropped.
    /// </summary>
    public class Logger : BaseSystem, IOutputLogManagementSystem, ILogManagementSystem<IOutputLogSystem>, ILogSystem
    {
        private static readonly List<IOutputLogSystem> s_loggers = new List<IOutputLogSystem>();

        public void Add(IOutputLogSystem logger)
        {
            lock (s_loggers)
            {
                s_loggers.Add(logger);
            }
        }

        public void Remove(IOutputLogSystem logger)
        {
            lock (s_loggers)
            {
                s_loggers.Remove(logger);
            }
        }

        /// <summary>
        /// The loggers go with the Logger, so a later start-up does not write to them twice.
        /// </summary>
        public override void Shutdown()
        {
            base.Shutdown();

            lock (s_loggers)
            {
                s_loggers.Clear();
            }
        }

        public static void Log(object message)
        {
            Log(message == null ? "Null" : message.ToString());
        }

        public static void Log(string message)
        {
            foreach (var logger in GetLoggers())
                logger.Log(message);
        }

        public static void LogWarning(string message)
        {
            foreach (var logger in GetLoggers())
                logger.LogWarning(message);
        }

        public static void LogError(string message)
        {
            foreach (var logger in GetLoggers())
                logger.LogError(message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            LogWarning(string.Format(format, args));
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            LogError(string.Format(format, args));
        }

        private static IOutputLogSystem[] GetLoggers()
        {
            lock (s_loggers)
            {
                return s_loggers.ToArray();
            }
        }
    }
}
