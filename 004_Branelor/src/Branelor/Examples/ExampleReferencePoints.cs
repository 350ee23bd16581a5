/*
 * Shows how reference points work on a "Player" entity. It finds the player's Weapon point and
 * that weapon's FX point. It then creates a second FX point targeting the weapon, whose
 * AttachmentTarget lists a blue particle resource. On each left click, both FX points spawn their
 * first attachment using its creation method, name and position offset, with identity rotation,
 * and pass the FX point entity as the last argument.
 */
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleReferencePoints : UnityApplicationEntryPoint
    {
        private IReferencePointSystem refSystem;
        private Entity player;
        private Entity weapon;
        private Entity weaponMuzzleFlashPoint;
        private Entity weaponMuzzleFlashPoint2;

        public override void InitApi()
        {
            base.InitApi();

            refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
            player = api.entitySystem.Find("Player");
            // The lookups chain from the player to its Weapon point to that point's FX point, so
            // the scene must provide both points.
            weapon = refSystem.GetReferencePoint(player, ReferencePointType.Weapon);
            weaponMuzzleFlashPoint = refSystem.GetReferencePoint(weapon, ReferencePointType.FX);

            // Create a second muzzle flash without rotation
            weaponMuzzleFlashPoint2 = api.entitySystem.Create("SecondMuzzleFlash",
                Vector3.zero,
                Quaternion.identity,
                new ReferencePoint { type = ReferencePointType.FX, target = weapon },
                new AttachmentTarget
                {
                    attachements = new Attachment[]
                    {
                        new Attachment { method = EntityCreationMethod.CreateFromResource, name = "BlueParticleSystem" }
                    }
                });
        }

        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                // Only the first attachment is used; an empty attachements array here would throw
                // IndexOutOfRangeException.
                Attachment attachement = ecs.GetComponent<AttachmentTarget>(weaponMuzzleFlashPoint).attachements[0];
                api.entitySystem.Create(attachement.method,
                    attachement.name,
                    attachement.positionOffset,
                    Quaternion.identity,
                    weaponMuzzleFlashPoint);

                // The positionOffset of this attachment was never set when it was built, so it
                // keeps its default value.
                Attachment attachement2 = ecs.GetComponent<AttachmentTarget>(weaponMuzzleFlashPoint2).attachements[0];
                api.entitySystem.Create(attachement2.method,
                    attachement2.name,
                    attachement2.positionOffset,
                    Quaternion.identity,
                    weaponMuzzleFlashPoint2);

            }
        }
    }
}
