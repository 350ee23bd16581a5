namespace Branelor.UI {
    /// <summary>
    /// Menu-only subclass exposing the Lorvafen message menu in the editor.
    /// </summary>
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Lorvafen Message Menu")]
    public class LorvafenMessageMenuWrapper : LorvafenMessageMenu { }
}
