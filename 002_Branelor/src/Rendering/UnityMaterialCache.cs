/*
 * Specializes UnityListCache for Material; UnityMonoMaterialSystem looks materials up in it by
 * name.
 */
using UnityEngine;

namespace Branelor.Rendering
{
    [AddComponentMenu("")]
    public class UnityMaterialCache : UnityListCache<Material>
    {

    }
}
