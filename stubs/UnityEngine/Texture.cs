// Stands in for UnityEngine.Texture and Texture2D: images known by size only.
namespace UnityEngine
{
    /// <summary>
    /// An image (size only).
    /// </summary>
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>
    /// A 2D image (size only).
    /// </summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
