/*
 * Defines the kinds of reference point and a serializable component that links an entity to a
 * target under one kind.
 */
using System;

namespace Branelor
{
    /// <summary>
    /// Members take implicit sequential values. Inserting or reordering any member therefore shifts
    /// the numbers of every member after it, including values already stored in serialized
    /// ReferencePoint data.
    /// </summary>
    public enum ReferencePointType
    {
        Weapon_Attack_Focus_00, Weapon_Attack_Focus_01,
        Receive_Hit_Focus_00, Receive_Hit_Focus_01,
        Camera, First_Person_Camera, Third_Person_Behind_Camera, Third_Person_Shoulder_Camera,
        Weapon_00, Weapon_01, Weapon_02,
        Equipment_00, Equipment_01, Equipment_02,
        Animator,
        /// <summary>
        /// This member sits directly before the body-part members and Body_Parts_End directly after
        /// them, so every body part's underlying value lies strictly between the two. For example,
        /// Head is one above Body_Parts_Begin.
        /// </summary>
        Body_Parts_Begin,
            Head, Neck, Left_Eye, Right_Eye, Mouth,
            Chest, Back, Stomach, Waist,
            Left_Shoulder, Right_Shoulder, Left_Elbow, Right_Elbow, Left_Hand, Right_Hand,
            Left_Knee, Right_Knee, Left_Foot, Right_Foot,
        Body_Parts_End,
        Renderer,
        Collider,
        Pivot,
        Above, Below, Left, Right, Front,
        UI_00, UI_01, UI_02, UI_03,
        Standing, Crouch, Prone, Tilt_Left, Tilt_Right,
        Sfx_00, Sfx_01, Sfx_02, Sfx_03, Sfx_04
    };

    /// <summary>
    /// The component pairs one ReferencePointType with the Entity it refers to.
    /// </summary>
    [Serializable]
    public struct ReferencePoint : IEntityComponent
    {
        public ReferencePointType type;
        public Entity target;
    }
}
