namespace Branelor
{
    /// <summary>
    /// Keyboard keys; each value equals the engine's key code number, so the two convert by cast
    /// (also when sent over the network as an int).
    /// </summary>
    public enum KeyCode
    {
        Backspace = 8,
        Tab = 9,
        Escape = 27,
        Space = 32,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        B = 98,
        C = 99,
        E = 101,
        I = 105,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        V = 118,
        F10 = 291,
        F11 = 292,
    }
}
