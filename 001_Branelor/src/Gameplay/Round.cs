/*
 * Entity component counting the current round against a maximum.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct Round : IEntityComponent
    {
        public int current;
        public int max;
    }
}
