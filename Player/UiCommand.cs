using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// The `ui &lt;ControlName&gt; [value]` command: acts on the uGUI or TMP control of the GameObject of that name (active
    /// or not; else on the control whose label reads that name) as a user would: presses a Button; sets a Toggle
    /// (true/false, none flips it), a Slider (number), an InputField (its text, then ends the edit) or a Dropdown (option
    /// index or text). The `show &lt;ObjectName&gt;` command prints what the screen shows of an object, and `set` edits a
    /// component's field as the inspector does while playing.
    /// </summary>
    public static class UiCommand
    {
        public static void Apply(string name, string value)
        {
            GameObject go = Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(g => g.name == name)
                ?? Object.FindObjectsOfType<Selectable>(true).FirstOrDefault(s => s.GetComponentsInChildren<Text>(true).Any(t => t.text == name))?.gameObject;
            if (go == null)
            {
                System.Console.Error.WriteLine("No UI control named " + name);
                return;
            }
            Button button = go.GetComponent<Button>();
            Toggle toggle = go.GetComponent<Toggle>();
            Slider slider = go.GetComponent<Slider>();
            InputField inputField = go.GetComponent<InputField>();
            TMP_InputField tmpInputField = go.GetComponent<TMP_InputField>();
            Dropdown dropdown = go.GetComponent<Dropdown>();
            TMP_Dropdown tmpDropdown = go.GetComponent<TMP_Dropdown>();
            if (button != null)
            {
                button.onClick.Invoke();
            }
            else if (toggle != null)
            {
                toggle.isOn = value == null ? !toggle.isOn : bool.Parse(value);
            }
            else if (slider != null)
            {
                slider.value = float.Parse(value, CultureInfo.InvariantCulture);
            }
            else if (inputField != null)
            {
                inputField.text = value ?? "";
                inputField.onEndEdit.Invoke(inputField.text);
            }
            else if (tmpInputField != null)
            {
                tmpInputField.text = value ?? "";
                tmpInputField.onEndEdit.Invoke(tmpInputField.text);
            }
            else if (dropdown != null)
            {
                dropdown.value = int.TryParse(value, out int index) ? index : dropdown.options.FindIndex(o => o.text == value);
            }
            else if (tmpDropdown != null)
            {
                tmpDropdown.value = int.TryParse(value, out int index) ? index : tmpDropdown.options.FindIndex(o => o.text == value);
            }
            else
            {
                System.Console.Error.WriteLine(name + " is not a UI control");
            }
        }

        /// <summary>
        /// Sets the field (or property) of that name on the first component of the named object that has it.
        /// </summary>
        public static void SetField(string name, string field, string value)
        {
            GameObject go = Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(g => g.name == name);
            foreach (Component component in go?.GetComponents<Component>() ?? new Component[0])
            {
                try
                {
                    SceneKit.Set(component, field, value);
                    return;
                }
                catch (System.MissingFieldException)
                {
                }
            }
            System.Console.Error.WriteLine("No field " + field + " on " + name);
        }
    }
}
