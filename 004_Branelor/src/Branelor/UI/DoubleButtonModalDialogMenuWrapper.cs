/*
 * Lists the inherited two-button modal dialog menu, unchanged, in Unity's Add Component menu.
 */
using System;
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("Call to Action/UI/Menus/Double Button Modal Dialog Menu")]
    public class DoubleButtonModalDialogMenuWrapper : DoubleButtonModalDialogMenu { }
}
