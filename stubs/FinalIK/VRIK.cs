// Stands in for RootMotion.FinalIK.VRIK: the full-body VR IK component.
using UnityEngine;

namespace RootMotion.FinalIK
{
    /// <summary>
    /// Holds its solver's targets and values; it solves no IK.
    /// </summary>
    public class VRIK : MonoBehaviour
    {
        public IKSolverVR solver = new IKSolverVR();
    }
}
