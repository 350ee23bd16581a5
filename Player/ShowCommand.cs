using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Branelor;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Player
{
    /// <summary>
    /// The `show &lt;ObjectName&gt;` command, what the screen and the inspector show in Unity: for each GameObject of
    /// that name (active or not) a line with whether it is shown, its world position, rotation (Euler angles), parent,
    /// children and the text of its Text, InputField or Dropdown, else the texts of the labels shown under it, e.g.
    /// `ReceivedText (shown): position (0.00, 0.00, 0.00), rotation (0.00, 0.00, 0.00), text hello`; then a line for each
    /// component that holds state: an Animator's parameters and current state, an outline's colour, a controller's speed
    /// and accuracy, a mesh's vertices, an entity data bootstrap's data.
    /// </summary>
    public static class ShowCommand
    {
        public static void Apply(string name)
        {
            GameObject[] found = Object.FindObjectsOfType<GameObject>(true).Where(g => IsNamed(g.transform, name)).ToArray();
            if (found.Length == 0)
            {
                Console.Error.WriteLine("No object named " + name);
            }
            foreach (GameObject go in found)
            {
                Transform t = go.transform;
                string line = name + (go.activeInHierarchy ? " (shown)" : " (hidden)") + ": position " + t.position + ", rotation " + t.eulerAngles;
                line += t.parent != null ? ", parent " + t.parent.name : "";
                line += t.childCount > 0 ? ", children " + string.Join(", ", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name)) : "";
                UnityEngine.UI.Dropdown dropdown = go.GetComponent<UnityEngine.UI.Dropdown>();
                string text = go.GetComponent<UnityEngine.UI.Text>()?.text ?? go.GetComponent<TMPro.TMP_Text>()?.text
                    ?? go.GetComponent<UnityEngine.UI.InputField>()?.text ?? go.GetComponent<TMPro.TMP_InputField>()?.text
                    ?? (dropdown != null ? string.Join("|", dropdown.options.Select(o => o.text)) + " #" + dropdown.value : null)
                    ?? Labels(go);
                line += text != null ? ", text " + text : "";
                Console.WriteLine(line);
                foreach (Component c in go.GetComponents<Component>())
                {
                    string state = State(c);
                    if (state != null)
                    {
                        Console.WriteLine("  " + c.GetType().Name + ": " + state);
                    }
                }
            }
        }

        /// <summary>
        /// True when the object has that name or, for a path such as `Player/Main Camera`, that name under parents of
        /// those names.
        /// </summary>
        private static bool IsNamed(Transform t, string path)
        {
            int slash = path.LastIndexOf('/');
            if (slash < 0)
            {
                return t.name == path;
            }
            return t.name == path.Substring(slash + 1) && t.parent != null && IsNamed(t.parent, path.Substring(0, slash));
        }

        /// <summary>
        /// The texts of the active labels under the object, "text | text", or null when there are none.
        /// </summary>
        private static string Labels(GameObject go)
        {
            string[] texts = go.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text)
                .Concat(go.GetComponentsInChildren<TMPro.TMP_Text>().Select(t => t.text)).ToArray();
            return texts.Length > 0 ? string.Join(" | ", texts) : null;
        }

        private static string State(Component c)
        {
            switch (c)
            {
                case Animator a:
                    string state = a.GetCurrentAnimatorStateInfo(0).ToString();
                    return string.Join(", ", a.parameters.Select(p => p.name + "=" + Value(p.type == AnimatorControllerParameterType.Float ? a.GetFloat(p.name)
                        : p.type == AnimatorControllerParameterType.Int ? a.GetInteger(p.name) : a.GetBool(p.name)))) + (state.Length > 0 ? ", state " + state : "");
                case EPOOutline.Outlinable o:
                    return (o.enabled ? "on" : "off") + ", color " + o.OutlineParameters.Color;
                case Branelor.Input.SimpleMovement m:
                    return "movementSpeed " + Value(m.movementSpeed) + ", shootingAccuracy " + Value(m.shootingAccuracy);
                case MeshFilter f:
                    return "vertices " + string.Join(" ", f.mesh.vertices.Select(v => v.ToString()));
                case EntityDataMono d:
                    object data = d.GetType().GetField("data")?.GetValue(d);
                    FieldInfo[] fields = data?.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                    return fields == null || fields.Length == 0 ? null : string.Join(", ", fields.Select(f => f.Name + "=" + Value(f.GetValue(data))));
                default:
                    return null;
            }
        }

        private static string Value(object value)
        {
            return value is float f ? f.ToString("F2", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
