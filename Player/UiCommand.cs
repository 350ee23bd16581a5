using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// The `ui &lt;ControlName&gt; [value]` command: acts on the uGUI or TMP control of the GameObject of that name (active
    /// or not) as a user would: presses a Button; sets a Toggle (true/false, none flips it), a Slider (number), an
    /// InputField (its text, then ends the edit) or a Dropdown (option index or text).
    /// </summary>
    public static class UiCommand
    {
        public static void Apply(string name, string value)
        {
            GameObject go = Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(g => g.name == name);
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
        /// The `print &lt;ObjectName&gt;` command: prints, for each GameObject of that name (active or not), whether it is
        /// active in the hierarchy, its world position, and the text of its uGUI or TMP Text or InputField, or its
        /// Dropdown's options and selected index.
        /// </summary>
        public static void Print(string name)
        {
            foreach (GameObject go in Object.FindObjectsOfType<GameObject>(true).Where(g => g.name == name))
            {
                Dropdown dropdown = go.GetComponent<Dropdown>();
                string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TMP_Text>()?.text ?? go.GetComponent<InputField>()?.text
                    ?? go.GetComponent<TMP_InputField>()?.text
                    ?? (dropdown != null ? string.Join("|", dropdown.options.Select(o => o.text)) + " #" + dropdown.value : null);
                System.Console.WriteLine(name + ": " + (go.activeInHierarchy ? "active " : "inactive ") + go.transform.position + (text != null ? " \"" + text + "\"" : ""));
            }
        }
    }
}
