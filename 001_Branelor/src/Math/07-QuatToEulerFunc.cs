/*
 * Delegate converting a quaternion to Euler angles given as a Vector3.
 */
using UnityEngine;

namespace Branelor.Math
{
    public delegate Vector3 QuatToEulerFunc(Quaternion q);
}
