// Stands in for Valve.VR.SteamVR_ActionSet: a set of actions of the action manifest, named by its path.
using System;
using UnityEngine;

namespace Valve.VR
{
    /// <summary>
    /// An action set ("/actions/default"). The generated sets derive from it. Every set counts as active.
    /// </summary>
    [Serializable]
    public class SteamVR_ActionSet
    {
        [SerializeField]
        private string m_fullPath = "";

        internal string fullPath => m_fullPath;

        public static CreateType Create<CreateType>(string newSetPath) where CreateType : SteamVR_ActionSet, new()
        {
            CreateType set = new CreateType();
            set.m_fullPath = newSetPath;
            return set;
        }

        public CreateType GetCopy<CreateType>() where CreateType : SteamVR_ActionSet
        {
            return (CreateType)MemberwiseClone();
        }
    }
}
