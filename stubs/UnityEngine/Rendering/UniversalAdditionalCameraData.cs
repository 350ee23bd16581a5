// Stands in for UnityEngine.Rendering.Universal's camera data: the renderer index a camera uses (no rendering).
namespace UnityEngine.Rendering.Universal
{
    /// <summary>
    /// Per-camera render pipeline data: the renderer index.
    /// </summary>
    public class UniversalAdditionalCameraData : MonoBehaviour
    {
        public int rendererIndex { get; private set; } = -1;

        public void SetRenderer(int index)
        {
            rendererIndex = index;
        }
    }

    /// <summary>
    /// Camera helpers of the render pipeline.
    /// </summary>
    public static class CameraExtensions
    {
        /// <summary>
        /// The camera's pipeline data, added when missing.
        /// </summary>
        public static UniversalAdditionalCameraData GetUniversalAdditionalCameraData(this Camera camera)
        {
            return camera.GetComponent<UniversalAdditionalCameraData>() ?? camera.gameObject.AddComponent<UniversalAdditionalCameraData>();
        }
    }
}
