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
        /// The `show &lt;ObjectName&gt;` command: prints, for each GameObject of that name (active or not), what the screen
        /// shows of it: (shown) or (hidden), its world position and rotation, and the text of its uGUI or TMP Text or
        /// InputField, or its Dropdown's options and selected index, e.g.
        /// `ReceivedText (shown): position (0.00, 0.00, 0.00) rotation (0.00, 0.00, 0.00) text hello`.
        /// </summary>
        public static void Show(string name)
        {
            GameObject[] found = Object.FindObjectsOfType<GameObject>(true).Where(g => g.name == name).ToArray();
            if (found.Length == 0)
            {
                System.Console.Error.WriteLine("No object named " + name);
            }
            foreach (GameObject go in found)
            {
                Dropdown dropdown = go.GetComponent<Dropdown>();
                string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TMP_Text>()?.text ?? go.GetComponent<InputField>()?.text
                    ?? go.GetComponent<TMP_InputField>()?.text
                    ?? (dropdown != null ? string.Join("|", dropdown.options.Select(o => o.text)) + " #" + dropdown.value : null);
                System.Console.WriteLine("{0} ({1}): position {2} rotation {3}{4}", name, go.activeInHierarchy ? "shown" : "hidden",
                    go.transform.position, go.transform.eulerAngles, text == null ? "" : " text " + text);
            }
        }
    }
}
