// Stands in for UnityEngine.Material and Shader: named assets with a colour.
namespace UnityEngine
{
    /// <summary>
    /// A shader, known by name.
    /// </summary>
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    /// <summary>
    /// A material: a shader and a colour.
    /// </summary>
    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            name = source.name;
        }

        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
