// Stands in for UnityEngine.Light: a light's colour and intensity, kept as values.
namespace UnityEngine
{
    /// <summary>
    /// A light (values only; its direction is its transform's).
    /// </summary>
    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }
}
