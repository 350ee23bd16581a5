using System;

namespace Branelor.UI
{
    /// <summary>
    /// A scene offered by the scene select menu: the name it is loaded by, the name shown, its
    /// description, and whether it is offered at all.
    /// </summary>
    [Serializable]
    public class SceneDescription
    {
        public bool enabled = true;
        public string sceneName;
        public string displayName;
        public string description;
    }
}
