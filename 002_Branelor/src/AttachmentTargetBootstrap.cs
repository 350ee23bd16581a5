/*
 * Copies per-attachment settings from the inspector into the entity's AttachmentTarget component
 * once the hierarchy is set up. Each entry is named after its paired GameObject, and when flagged
 * it gets a newly created target entity. The edited array is then written back and pushed to the
 * ECS.
 */
using UnityEngine;
using Branelor.Math;

namespace Branelor
{
    [AddComponentMenu("")]
    public class AttachmentTargetBootstrap : EntityDataBootstrap<AttachmentTarget>
    {
        // The targets that this attachment system will target
        public GameObject[] attachments;

        public override void InitializePostHierarchyComplete(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.InitializePostHierarchyComplete(me, ecs, entitySystem);

            // Entries pair with GameObjects by index; on a size mismatch the error is logged but
            // work continues over the shorter length, so 3 GameObjects and 2 entries handle only
            // indices 0 and 1.
            if (attachments.Length != data.attachements.Length)
            {
                Logger.LogErrorFormat("Gameobject {0} has different sized attachment arrays", name);
            }

            int numAttachments = Math.MathDefines.Min(attachments.Length, data.attachements.Length);
            var attachmentData = data.attachements;
            for (int i = 0; i < numAttachments; i++)
            {
                var attachment = attachmentData[i];
                // Set the name of the attachment for easier debugging
                attachment.name = attachments[i].name;

                if (attachment.instantiateAtStart)
                {
                    // The new entity is built with this entry's method, its offset, a rotation
                    // from the owner's forward direction and world up, and the owner entity.
                    var targetEntity = entitySystem.Create(attachment.method, attachments[i].name, attachment.positionOffset, Quaternion.LookAt(api.transformSystem.GetForwardDirection(me), Vector3.up), me);
                    attachment.target = targetEntity;
                }

                // Storing the element back keeps the edits in the array even when elements are
                // read out as copies.
                attachmentData[i] = attachment;
            }

            data.attachements = attachmentData;
            ecs.SetComponent(me, data);
        }
    }
}
