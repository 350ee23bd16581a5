/*
 * Lists the inherited entity combat event text display bootstrap, unchanged, in Unity's Add
 * Component menu.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("Call to Action/UI/Entity Combat Event Text Display System")]
    public class EntityCombatEventTextDisplaySystemBootstrapWrapper : EntityCombatEventTextDisplaySystemBootstrap { }
}
