/*
 * Menu-only subclass exposing PlaybackMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Playback Menu")]
    public class PlaybackMenuWrapper : PlaybackMenu { }
}
