// Stands in for EPOOutline.Outlinable: the component that draws an outline around its object.
using System;
using UnityEngine;

namespace EPOOutline
{
    /// <summary>
    /// An outline, drawn while enabled. Nothing is drawn: it holds its parameters.
    /// </summary>
    public class Outlinable : MonoBehaviour
    {
        [SerializeField]
        private OutlineProperties m_outlineParameters = new OutlineProperties();

        public OutlineProperties OutlineParameters => m_outlineParameters;

        /// <summary>
        /// How the outline is drawn.
        /// </summary>
        [Serializable]
        public class OutlineProperties
        {
            [SerializeField]
            private Color m_color = Color.yellow;

            public Color Color
            {
                get { return m_color; }
                set { m_color = value; }
            }
        }
    }
}
