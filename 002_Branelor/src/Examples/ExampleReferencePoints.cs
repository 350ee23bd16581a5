namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that finds a weapon through the player's reference points and spawns
    /// attachments at its muzzle points on left click.
    /// </summary>
    public class ExampleReferencePoints : UnityApplicationEntryPoint
    {
        IReferencePointSystem refSystem;
        Entity player;
        Entity weapon;

        Entity weaponMuzzleFlashPoint;
        Entity weaponMuzzleFlashPoint2;

        public override void InitApi()
        {
            base.InitApi();

            refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();

            player = api.entitySystem.Find("Player");

            // The weapon is resolved as a reference point of the player, and its muzzle points are
            // resolved from the weapon.
            weapon = refSystem.GetReferencePoint(player, ReferencePointType.Weapon_00);

            weaponMuzzleFlashPoint = refSystem.GetReferencePoint(weapon, ReferencePointType.Weapon_Attack_Focus_00);

            // The created entity registers a second muzzle reference point on the weapon and carries
            // the attachment that is spawned on each shot.
            weaponMuzzleFlashPoint2 = api.entitySystem.Create<IEntityComponent>("SecondMuzzleFlash", Vector3.zero, Quaternion.identity,
                new ReferencePoint() { type = ReferencePointType.Weapon_Attack_Focus_01, target = weapon },
                new AttachmentTarget()
                {
                    attachements = new Attachment[1] { new Attachment() { method = EntityCreationMethod.Resource, name = "BlueParticleSystem" } }
                });

            // The variable is reassigned to the entity that the reference point system returns for
            // that second point, which is then used in Update.
            weaponMuzzleFlashPoint2 = refSystem.GetReferencePoint(weapon, ReferencePointType.Weapon_Attack_Focus_01);
        }

        public override void Update()
        {
            base.Update();


            
            // Every time we shoot, attach some particle effects to appear like muzzle flash
            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                // Only the first attachment is used; this needs each muzzle point to have an
                // AttachmentTarget with at least one entry.
                Attachment attachment = ecs.GetComponent<AttachmentTarget>(weaponMuzzleFlashPoint).attachements[0];

                api.entitySystem.Create(attachment.method, attachment.name, attachment.positionOffset, Quaternion.identity, weaponMuzzleFlashPoint);
                Attachment attachment2 = ecs.GetComponent<AttachmentTarget>(weaponMuzzleFlashPoint2).attachements[0];

                api.entitySystem.Create(attachment2.method, attachment2.name, attachment2.positionOffset, Quaternion.identity, weaponMuzzleFlashPoint2);
            }
        }
    }
}
