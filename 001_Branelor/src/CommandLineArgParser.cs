namespace Branelor
{
    /// <summary>
    /// Reads the arguments the application was started with.
    /// </summary>
    public static class CommandLineArgParser
    {
        /// <summary>
        /// All arguments as given, unparsed; the first is the program itself.
        /// </summary>
        public static string[] GetCommandLineArgsRaw()
        {
            return System.Environment.GetCommandLineArgs();
        }
    }
}
