// Stands in for UnityEngine.Renderer and MeshRenderer: no drawing; the material and enabled flag are kept.
namespace UnityEngine
{
    /// <summary>
    /// Something drawn with a material (not drawn here).
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        public Material material
        {
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }
    }

    /// <summary>
    /// Draws the mesh of the object's MeshFilter (not drawn here).
    /// </summary>
    public class MeshRenderer : Renderer
    {
    }
}
