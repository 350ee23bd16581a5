// Stands in for UnityEngine.Debug: log lines go to standard output as plain text; drawing calls do nothing.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Logging. Messages, warnings and errors are written to standard output unchanged, one message a line.
    /// </summary>
    public static class Debug
    {
        private static void Write(object message)
        {
            Console.Out.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void Log(object message) => Write(message);
        public static void Log(object message, Object context) => Write(message);
        public static void LogWarning(object message) => Write(message);
        public static void LogWarning(object message, Object context) => Write(message);
        public static void LogError(object message) => Write(message);
        public static void LogError(object message, Object context) => Write(message);
        public static void LogFormat(string format, params object[] args) => Write(string.Format(format, args));
        public static void LogWarningFormat(string format, params object[] args) => Write(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => Write(string.Format(format, args));
        /// <summary>
        /// Writes "Type: message" and the innermost frame it was thrown from, on one line.
        /// </summary>
        public static void LogException(Exception exception)
        {
            string frame = exception.StackTrace?.Split('\n')[0].Trim();
            Write(exception.GetType().Name + ": " + exception.Message + (string.IsNullOrEmpty(frame) ? "" : " (" + frame + ")"));
        }

        public static void LogException(Exception exception, Object context) => LogException(exception);

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }
}
