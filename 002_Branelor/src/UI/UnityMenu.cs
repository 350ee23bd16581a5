using UnityEngine;
using Branelor.Events;

namespace Branelor.UI {
	/// <summary>
	/// Base implementation for Unity based <see cref="IMenu"/>s.
	/// Fades through the <see cref="CanvasGroup"/> of its <see cref="Canvas"/> when one exists.
	/// </summary>
	public abstract class UnityMenu : UIElement, IMenu {

		protected Entity AddToLayoutFromScene(LayoutGroup layoutGroup, string sceneObjectName)
		{
			// The new item is parented to the layout group's entity, converted from its GameObject
			// instance ID.
			return api.entitySystem.CreateFromScene(sceneObjectName, api.entitySystem.ConvertToEntity(layoutGroup.gameObject.GetInstanceID()));
		}

		protected override void DoTransitionFade(bool show, Transition transition, bool wasTransitioning)
		{
			// Searches for the Canvas with the extra flag set to true. A menu without a Canvas
			// switches on and off at once with no fade.
			Canvas canvas = compSystem.GetComponent<Canvas>(GetEntity(), true);
			if (canvas != null) {
				var canvasEntity = api.entitySystem.ConvertToEntity(canvas.gameObject.GetInstanceID());
				// Assumes the Canvas object has a CanvasGroup to fade.
				CanvasGroup canvasGroup = compSystem.GetComponent<CanvasGroup>(canvasEntity);
				EaseFade(show, transition, wasTransitioning, canvasGroup);
			} else {
				SetActive(show);
			}
		}
	}
} // Branelor.UI
