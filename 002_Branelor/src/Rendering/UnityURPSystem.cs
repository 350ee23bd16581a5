/*
 * Switches the main camera's URP renderer by index through its UniversalAdditionalCameraData, and
 * remembers the current index so that repeat requests are skipped.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace Branelor.Rendering
{
    public class UnityURPSystem : UnityBaseSystem, IRenderPipelineSystem
    {
        /// <summary>
        /// The renderer indices of the pipeline asset: the forward renderer, then the deferred one.
        /// </summary>
        public static class UnityURPRenderer
        {
            public const int Forward = 0;
            public const int Deferred = 1;
        }

        /// <summary>
        /// Starts at 0, the same value as Forward, so a first SetRenderer(0) returns early without
        /// touching the camera.
        /// </summary>
        public int renderer { get; private set; }
        private UniversalAdditionalCameraData m_camData;

        public void SetRenderer(int index)
        {
            if (renderer == index) return;

            var camera = api.cameraSystem.GetMainCamera();
            // Without a main camera nothing changes and the renderer keeps its old value, so a
            // later call tries again.
            if(camera != Entity.Null)
            {
                // The camera data is fetched once and reused afterwards, so a different main
                // camera later still gets the first camera's data.
                if (m_camData == null)
                {
                    m_camData = compSystem.GetComponent<Camera>(camera).GetUniversalAdditionalCameraData();
                }
                m_camData?.SetRenderer(index);
                renderer = index;
            }
        }
    }
}
