/*
 * On a pointer click, finds the TextMeshPro link under the pointer on this object's text and opens
 * that link's ID as a URL.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Branelor.UI {
    [RequireComponent(typeof(TMP_Text))]
    public class TMProLink : MonoBehaviour, IPointerClickHandler {
        public void OnPointerClick(PointerEventData eventData) {
            TMP_Text pTextMeshPro = GetComponent<TMP_Text>();
            int linkIndex = TMP_TextUtilities.FindIntersectingLink(pTextMeshPro, eventData.position, null);
            // FindIntersectingLink returns -1 when the click misses every link, and that case
            // opens nothing.
            if (linkIndex != -1) {
                TMP_LinkInfo linkInfo = pTextMeshPro.textInfo.linkInfo[linkIndex];
                Application.OpenURL(linkInfo.GetLinkID());
            }
        }
    }
}
