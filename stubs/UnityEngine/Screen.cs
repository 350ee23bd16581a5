// Stands in for UnityEngine.Screen: the size of the (virtual) screen in pixels.
namespace UnityEngine
{
    /// <summary>
    /// Screen size; SetResolution changes it.
    /// </summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }
}
