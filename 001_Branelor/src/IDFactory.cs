namespace Branelor
{
    /// <summary>
    /// Hands out entity handles with new, unique ids; id 0 stays reserved for Entity.Null.
    /// </summary>
    public static class IDFactory
    {
        private static int s_lastEntityID = 0;

        public static Entity CreateEntity()
        {
            return new Entity(System.Threading.Interlocked.Increment(ref s_lastEntityID));
        }
    }
}
