/*
 * Serializable pair of client name and password, with a static Null instance whose fields are both
 * set to empty strings.
 */
namespace Branelor
{
    [System.Serializable]
    public struct NetworkConnectionData
    {
        public string clientName;
        public string password;

        public static NetworkConnectionData Null = new NetworkConnectionData { clientName = "", password = "" };
    }
}
