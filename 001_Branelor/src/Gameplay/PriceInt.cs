/*
 * Entity component holding an integer price.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct PriceInt : IEntityComponent
    {
        public int value;
    }
}
