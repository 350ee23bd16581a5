// Stands in for UnityEngine.MeshFilter: holds the mesh of its object.
namespace UnityEngine
{
    /// <summary>
    /// The mesh of an object; reading mesh when none is set gives a new empty one.
    /// </summary>
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get { return sharedMesh ?? (sharedMesh = new Mesh()); }
            set { sharedMesh = value; }
        }
    }
}
