// Stands in for RootMotion.FinalIK.IKSolverVR: the VR IK solver's body parts and their targets.
using System;
using UnityEngine;

namespace RootMotion.FinalIK
{
    /// <summary>
    /// The solver's spine and arms. Nothing is solved: the values are what was set (in the scene or by the host).
    /// </summary>
    [Serializable]
    public class IKSolverVR
    {
        public Spine spine = new Spine();
        public Arm leftArm = new Arm();
        public Arm rightArm = new Arm();

        /// <summary>
        /// The spine; the head's IK position and rotation.
        /// </summary>
        [Serializable]
        public class Spine
        {
            public Vector3 IKPositionHead;
            public Quaternion IKRotationHead = Quaternion.identity;
        }

        /// <summary>
        /// An arm; the hand's target.
        /// </summary>
        [Serializable]
        public class Arm
        {
            public Transform target;
        }
    }
}
