/*
 * Builds navigation data in one parameterless call.
 */
using BRANELOR.API;
using UnityEngine;

namespace Branelor.Movement
{
    public interface INavigationBuilderSystem : IBaseSystem
    {
        void Build();
    }
}
