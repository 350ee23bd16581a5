/*
 * Fires a hitscan shot on each left-mouse press. It spawns the muzzle effect preset at the muzzle
 * node, casts a ray from the screen centre up to shootDistance, and on a hit spawns an impact
 * effect facing the surface normal. At Start it spawns the attachments whose types match the
 * desired flags.
 */
using System.Collections.Generic;
using UnityEngine;
using Branelor;
using Branelor.Combat;

public class Weapon : UnityMonoBehaviour
{
    [SerializeField]
    private List<WeaponAttachmentNode> attachmentNodes = new List<WeaponAttachmentNode>();

    [SerializeField]
    private Branelor.Combat.WeaponAttachmentTypes desiredWeaponAttachments;

    [SerializeField]
    private Transform weaponMuzzleFireNode;

    [SerializeField]
    private ParticleSystem muzzleVfx;

    [SerializeField]
    private ParticleSystem bulletImpactVfx;

    [SerializeField]
    private float shootDistance;

    public override void Start()
    {
        base.Start();
        CheckWeaponAttachments();
    }

    public override void Update()
    {
        base.Update();

        FireWeapon();
    }

    private void FireWeapon()
    {
        if(api.inputSystem.GetMouseButtonDown(Branelor.MouseButton.Left))
        {
            api.entitySystem.CreateFromPreset(muzzleVfx.name, weaponMuzzleFireNode.gameObject.transform.position.ToVector3(), weaponMuzzleFireNode.transform.rotation.ToQuaternion());

            // The ray starts at the screen centre, not at weaponMuzzleFireNode, so hits follow the
            // camera's aim while the flash stays at the muzzle.
            Branelor.RaycastHit wepRayCastInfo = api.physicsSystem.RaycastFromScreenCenter(shootDistance);

            if (wepRayCastInfo.isHit)
            {
                Branelor.Logger.Log($"Hit deteced + {wepRayCastInfo.hitObject}");

                Entity createdBulletImpact = api.entitySystem.CreateFromPreset(bulletImpactVfx.name, wepRayCastInfo.point, Branelor.Quaternion.identity);
                api.transformSystem.SetForwardDirection(createdBulletImpact, wepRayCastInfo.normal);
            }
        } 
    }
    
    private void CheckWeaponAttachments()
    {
        foreach (WeaponAttachmentNode weaponAttachmentNode in attachmentNodes)
        {
            // A node spawns only when every flag in its selection is also set in
            // desiredWeaponAttachments and its selection is not None; a node that needs two flags
            // when only one is desired masks down to one flag, fails the equality and is logged
            // instead.
            if ((desiredWeaponAttachments & weaponAttachmentNode.AttachmentSelection) == weaponAttachmentNode.AttachmentSelection && weaponAttachmentNode.AttachmentSelection != WeaponAttachmentTypes.None)
            {
                weaponAttachmentNode.SpawnAttachment(GetEntity(), desiredWeaponAttachments);
            }
            else
            {
                Branelor.Logger.Log("No attachment assignment found in " + weaponAttachmentNode.transform.parent.name + weaponAttachmentNode);
            }
        }
    }
}
