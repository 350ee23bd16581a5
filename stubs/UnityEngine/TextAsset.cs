// Stands in for UnityEngine.TextAsset: a named text file.
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Text (CSV, INI, JSON, localisation...) as an asset.
    /// </summary>
    public class TextAsset : Object
    {
        public TextAsset() : this("")
        {
        }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
        public byte[] bytes => Encoding.UTF8.GetBytes(text);

        public override string ToString() => text;
    }
}
