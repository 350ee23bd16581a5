/*
 * Spawns the first Attachments entry as an entity preset at this node's position and rotation,
 * then parents it to the given entity; Attachments needs at least one entry, because an empty list
 * makes Attachments[0] throw.
 */
using System.Collections.Generic;
using UnityEngine;
using Branelor;
using Branelor.Combat;

public class WeaponAttachmentNode : UnityMonoBehaviour
{
    [SerializeField]
    private List<GameObject> Attachments = new List<GameObject>();

    [SerializeField]
    private WeaponAttachmentTypes attachmentSelection;

    public WeaponAttachmentTypes AttachmentSelection { get => attachmentSelection; set => attachmentSelection = value; }

    public void SpawnAttachment(Entity parentTransform, WeaponAttachmentTypes attachmentTypes)
    {
        Entity createdAttachment = api.entitySystem.CreateFromPreset(Attachments[0].name, transform.position.ToVector3(), transform.rotation.ToQuaternion());
        api.transformSystem.SetParent(createdAttachment, parentTransform);
    }
}
