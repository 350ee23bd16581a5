namespace Branelor
{
    /// <summary>
    /// Gives the process's command-line arguments; the first one is the program itself.
    /// </summary>
    public static class CommandLineArgParser
    {
        public static string[] GetCommandLineArgsRaw()
        {
            return System.Environment.GetCommandLineArgs();
        }
    }
}
