namespace Branelor.UI {
    /// <summary>
    /// Menu-only subclass exposing the Lorvafen proxy menu in the editor.
    /// </summary>
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Lorvafen Proxy Menu")]
    public class LorvafenProxyMenuWrapper : LorvafenProxyMenu { }
}
