// Stand-in for the Unity engine's UnityEngine namespace; the core's `using UnityEngine;` lines need it to exist.
namespace UnityEngine
{
}
