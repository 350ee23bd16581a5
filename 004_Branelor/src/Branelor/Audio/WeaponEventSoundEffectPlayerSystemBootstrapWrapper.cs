/*
 * Lists the inherited weapon-event sound effect player bootstrap, unchanged, in Unity's Add
 * Component menu.
 */
using UnityEngine;

namespace Branelor.Audio
{
    [AddComponentMenu("Call to Action/Audio/Weapon Event Sound Effect Player System")]
    public class WeaponEventSoundEffectPlayerSystemBootstrapWrapper : WeaponEventSoundEffectPlayerSystemBootstrap { }
}
