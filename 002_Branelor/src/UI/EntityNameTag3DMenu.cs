/*
 * A name tag menu that attaches itself to an entity and shows the entity's name wrapped in a
 * prefix and suffix, at the given position.
 */
using Branelor.Math.Easing;

namespace Branelor.UI
{
    [UnityEngine.AddComponentMenu("")]
    public class EntityNameTag3DMenu
            : UnityMenu, IEntityDataDisplayMenu
    {
        public string prefix = "";
        public string suffix = "";

        public Label m_nameTag;

        public void DisplayEntityData(Entity entity, Vector3 position)
        {
            string name = api.entitySystem.GetName(entity);
            api.transformSystem.SetParent(myEntity, entity);
            // For example, prefix "[" and suffix "]" with the name Orc give "[Orc]".
            m_nameTag.text = prefix + name + suffix;
            api.transformSystem.SetPosition(GetEntity(), position);
        }
    }
}
