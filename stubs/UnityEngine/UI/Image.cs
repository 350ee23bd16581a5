// Stands in for UnityEngine.UI.Image and RawImage: UI pictures (nothing is drawn).
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI picture.
    /// </summary>
    public class Image : MaskableGraphic
    {
        public float fillAmount { get; set; } = 1f;
    }

    /// <summary>
    /// A UI picture of a texture.
    /// </summary>
    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }
}
