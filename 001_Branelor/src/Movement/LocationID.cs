/*
 * Entity component holding an integer location id.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Movement
{
    [System.Serializable]
    public struct LocationID : IEntityComponent
    {
        public int value;
    }
}
