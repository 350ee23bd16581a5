/*
 * Lists the inherited 3D entity data display panel menu, unchanged, in Unity's Add Component menu.
 */
using System;
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("Call to Action/UI/Menus/Entity Data Display 3D Panel Menu")]
    public class EntityDataDisplay3DPanelMenuWrapper : EntityDataDisplay3DPanelMenu 
    {

    }
}
