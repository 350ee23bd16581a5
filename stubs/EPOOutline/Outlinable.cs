// Stands in for EPOOutline.Outlinable: the component that draws an outline around its object (here it logs when it starts
// and stops drawing).
using System;
using UnityEngine;

namespace EPOOutline
{
    /// <summary>
    /// An outline, drawn while enabled. Nothing is drawn: it holds its parameters and logs "Outlinable &lt;name&gt; on" and
    /// "... off" as it is enabled and disabled.
    /// </summary>
    public class Outlinable : MonoBehaviour
    {
        private void OnEnable()
        {
            Debug.Log("Outlinable " + name + " on");
        }

        private void OnDisable()
        {
            Debug.Log("Outlinable " + name + " off");
        }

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
