// Stands in for Valve.VR.SteamVR_Action: an action of the action manifest, named by its path.
using System;
using UnityEngine;

namespace Valve.VR
{
    /// <summary>
    /// An action, named by its path ("/actions/default/in/Move"). Its state is kept by <see cref="SteamVR_Host"/> under
    /// that path, so every copy of an action reads the same state.
    /// </summary>
    [Serializable]
    public abstract class SteamVR_Action
    {
        [SerializeField]
        private string m_fullPath = "";

        internal string fullPath => m_fullPath;

        public static CreateType Create<CreateType>(string newActionPath) where CreateType : SteamVR_Action, new()
        {
            CreateType action = new CreateType();
            action.m_fullPath = newActionPath;
            return action;
        }

        public CreateType GetCopy<CreateType>() where CreateType : SteamVR_Action
        {
            return (CreateType)MemberwiseClone();
        }
    }
}
