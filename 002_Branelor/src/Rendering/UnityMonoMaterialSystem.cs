/*
 * Assigns a named material from a UnityMaterialCache to an entity's MeshRenderer. The cache comes
 * from the constructor, or from a scene search in Init when none was given. SetMaterial checks the
 * cache, then the renderer, then the material lookup, and at the first failure it logs an error
 * and returns, leaving the renderer's material unchanged.
 */
using UnityEngine;

namespace Branelor.Rendering
{
    public class UnityMonoMaterialSystem : UnityBaseSystem, IMaterialSystem
    {
        private UnityMaterialCache m_materialCache;

        public UnityMonoMaterialSystem()
        {            
        }

        public UnityMonoMaterialSystem(UnityMaterialCache materialCache)
        {
            m_materialCache = materialCache;
        }

        override public void Init()
        {
            base.Init();
            // A constructor-supplied cache takes precedence; the scene is searched only when none
            // was given.
            if (m_materialCache == null)
            {
                m_materialCache = GameObject.FindObjectOfType<UnityMaterialCache>();
            }
        }

        public void SetMaterial(Entity entity, string material)
        {
            if (m_materialCache == null)
            {
                Logger.LogError("UnityMonoMaterialSystem doesn't have a UnityMaterialCache");
                return;
            }

            var renderer = compSystem.GetComponent<MeshRenderer>(entity);
            if (renderer == null)
            {
                // GetEntityName makes the log identify the entity by name.
                Logger.LogErrorFormat("Can't set material {0} on entity {1} because it doesn't have MeshRenderer Unity component", material, GetEntityName(entity));
                return;
            }

            var mat = m_materialCache.GetByName(material);
            if (mat == null)
            {
                // The cache's own name is logged, which helps tell several caches apart.
                Logger.LogErrorFormat("Couldn't find material {0} in material cache {1}", material, m_materialCache.name);
                return;
            }

            renderer.material = mat;
        }
    }
}
