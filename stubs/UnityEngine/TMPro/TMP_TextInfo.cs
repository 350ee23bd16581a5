// Stands in for TMPro.TMP_TextInfo, TMP_LinkInfo and TMP_TextUtilities: link lookup; with no layout, no point is on a link.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// A link in rich text.
    /// </summary>
    public struct TMP_LinkInfo
    {
        public string GetLinkID() => "";
    }

    /// <summary>
    /// Information about laid-out text (none here: no links).
    /// </summary>
    public class TMP_TextInfo
    {
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
        public int linkCount;
    }

    /// <summary>
    /// Hit tests on text.
    /// </summary>
    public static class TMP_TextUtilities
    {
        /// <summary>
        /// Index of the link under a screen position, -1 for none; text is not laid out here, so always -1.
        /// </summary>
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera) => -1;
    }
}
