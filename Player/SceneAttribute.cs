using System;

namespace Player
{
    /// <summary>
    /// Marks a static method without parameters as the builder of the named scene; the Player registers every such
    /// method of its assembly with Host.RegisterScene.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SceneAttribute : Attribute
    {
        public string name { get; }

        public SceneAttribute(string name)
        {
            this.name = name;
        }
    }
}
