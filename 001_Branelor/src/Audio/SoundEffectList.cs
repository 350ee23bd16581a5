/*
 * Entity component holding an array of sound effect names for one entity.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Audio
{
    [System.Serializable]
    public struct SoundEffectList : IEntityComponent
    {
        public string[] names;
    }
}
