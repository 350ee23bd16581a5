/*
 * Serializable pair, not an entity component, linking a terrain surface type to an impact sound
 * name.
 */
using UnityEngine;
using Branelor.Terrain;

namespace Branelor.Audio
{
    [System.Serializable]
    public struct SurfaceImpactSoundEffect
    {
        public SurfaceType surface;
        public string sfx;
    }
}
