/*
 * Entity component holding the name of one sound effect.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Audio
{
    [System.Serializable]
    public struct SoundEffect : IEntityComponent
    {
        public string name;
    }
}
