/*
 * Entity component holding an integer amount of money.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    [System.Serializable]
    public struct MoneyInt : IEntityComponent
    {
        public int value;
    }
}
