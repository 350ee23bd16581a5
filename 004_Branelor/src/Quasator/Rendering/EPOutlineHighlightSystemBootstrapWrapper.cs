/*
 * Empty subclass that lists the outline highlight bootstrap in Unity's Add Component menu.
 */
using UnityEngine;

namespace Quasator.Rendering {
  [AddComponentMenu("Quasator/EP Outline Highlight System")]
  public class EPOutlineHighlightSystemBootstrapWrapper : EPOutlineHighlightSystemBootstrap {}
}
