/*
 * Serializable RGBA color entity component with one float per channel.
 */
using System;

namespace Branelor.Rendering
{
    [Serializable]
    public struct Color : IEntityComponent
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }
}
