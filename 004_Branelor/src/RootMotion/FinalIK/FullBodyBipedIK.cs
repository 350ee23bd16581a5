/*
 * Two enums name the nine effectors and four limb chains of a biped; values follow declaration
 * order, from Body as 0 to RightFoot as 8.
 */
using UnityEngine;

namespace RootMotion.FinalIK {
    /// <summary>
    /// Animation effectors
    /// </summary>
    [System.Serializable]
    public enum FullBodyBipedEffector {
        Body,
        LeftShoulder,
        RightShoulder,
        LeftThigh,
        RightThigh,
        LeftHand,
        RightHand,
        LeftFoot,
        RightFoot
    }

    /// <summary>
    /// Animation chains
    /// </summary>
    [System.Serializable]
    public enum FullBodyBipedChain {
        LeftArm,
        RightArm,
        LeftLeg,
        RightLeg
    }
}
