/*
 * Implements IHighlightSystem over the EPOOutline Outlinable component: an entity counts as
 * highlighted when that component is enabled, and setting a highlight just flips its enabled flag.
 * Entities without the component read as unhighlighted and are left untouched.
 */
using EPOOutline;
using Branelor;
using Branelor.Rendering;

namespace Quasator.Rendering {
  
  public class EPOutlineHighlightSystem : UnityBaseSystem, IHighlightSystem {
    public bool IsHighlighted(Entity entity) {
      var isHighlighted = false;
      if (compSystem.GetComponent<Outlinable>(entity, true) != null) {
        isHighlighted = compSystem.GetComponent<Outlinable>(entity).enabled;
      }
      return isHighlighted;
    }

    public void SetHighlighted(Entity entity, bool isHighlighted) {
      var outlineComponent = compSystem.GetComponent<Outlinable>(entity, true);
      if (outlineComponent != null) {
        outlineComponent.enabled = isHighlighted;
      }
    }

    public void ToggleHighlight(Entity entity) {
      SetHighlighted(entity, !IsHighlighted(entity));
    }
  }
}
