using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Branelor.UI;
using MLAPI;
using MLAPI.Configuration;
using MLAPI.Transports.UNET;
using UnityEngine;
using UnityEngine.Events;
using MLAPINetworkSystemBootstrap = Branelor.Network.MLAPI.MLAPINetworkSystemBootstrap;
using UButton = UnityEngine.UI.Button;
using UDropdown = UnityEngine.UI.Dropdown;
using UInputField = UnityEngine.UI.InputField;
using UText = UnityEngine.UI.Text;
using UToggle = UnityEngine.UI.Toggle;

namespace Player
{
    /// <summary>
    /// Helpers for scene builders: named objects, components with their inspector values (set by field or property
    /// name, private serialized fields of base classes included), the entry point, bootstraps, the main camera and the
    /// common UI pieces. The wiring of UI events to handlers, which the inspector holds in Unity, is given as a
    /// listener here.
    /// </summary>
    public static class SceneKit
    {
        /// <summary>
        /// A new GameObject, under parent when given.
        /// </summary>
        public static GameObject Object(string name, GameObject parent = null)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent.transform, false);
            }
            return go;
        }

        /// <summary>
        /// A new GameObject at a world position, under parent when given.
        /// </summary>
        public static GameObject Object(string name, float x, float y, float z, GameObject parent = null)
        {
            GameObject go = Object(name, parent);
            go.transform.position = new Vector3(x, y, z);
            return go;
        }

        /// <summary>
        /// Adds a component and sets its fields, e.g. Add&lt;X&gt;(go, ("m_priority", -10), ("logEvents", true)).
        /// </summary>
        public static T Add<T>(GameObject go, params (string name, object value)[] fields) where T : Component
        {
            T component = go.AddComponent<T>();
            Set(component, fields);
            return component;
        }

        /// <summary>
        /// Sets fields or properties by name, as the inspector does.
        /// </summary>
        public static T Set<T>(T target, params (string name, object value)[] fields)
        {
            foreach (var field in fields)
            {
                Set(target, field.name, field.value);
            }
            return target;
        }

        /// <summary>
        /// Sets a field (public or private, declared on the type or a base class) or a property by name; numbers are
        /// converted to the field's type.
        /// </summary>
        public static void Set(object target, string name, object value)
        {
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, flags);
                if (field != null)
                {
                    field.SetValue(target, Convert(value, field.FieldType));
                    return;
                }
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, Convert(value, property.PropertyType));
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        private static object Convert(object value, Type type)
        {
            if (value != null && !type.IsInstanceOfType(value) && !type.IsEnum && value is IConvertible)
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// The scene's entry point on its own object.
        /// </summary>
        public static T EntryPoint<T>(string name = "EntryPoint") where T : Branelor.UnityApplicationEntryPoint
        {
            return Add<T>(Object(name));
        }

        /// <summary>
        /// A bootstrap on its own object, named after it without "Bootstrap" (its GameObject is what other bootstraps'
        /// fields name).
        /// </summary>
        public static T Bootstrap<T>(params (string name, object value)[] fields) where T : Branelor.SystemBootstrapBase
        {
            return Add<T>(Object(typeof(T).Name.Replace("Bootstrap", "")), fields);
        }

        /// <summary>
        /// A camera tagged MainCamera.
        /// </summary>
        public static Camera MainCamera(string name = "Main Camera")
        {
            GameObject go = Object(name);
            go.tag = "MainCamera";
            return Add<Camera>(go);
        }

        /// <summary>
        /// A Canvas with a CanvasGroup.
        /// </summary>
        public static GameObject Canvas(string name = "Canvas", GameObject parent = null)
        {
            GameObject go = Object(name, parent);
            Add<Canvas>(go);
            Add<CanvasGroup>(go);
            return go;
        }

        /// <summary>
        /// A uGUI Text with a LabelUGUI.
        /// </summary>
        public static LabelUGUI Label(string name, GameObject parent, string text)
        {
            GameObject go = Object(name, parent);
            UText label = Add<UText>(go, ("text", text));
            return Add<LabelUGUI>(go, ("m_text", label));
        }

        /// <summary>
        /// A uGUI Button with its label (a child "Text") and a ButtonUGUI; onClick is the inspector's click handler.
        /// </summary>
        public static ButtonUGUI Button(string name, GameObject parent, string text, UnityAction onClick = null)
        {
            GameObject go = Object(name, parent);
            UButton button = Add<UButton>(go);
            UText label = Add<UText>(Object("Text", go), ("text", text));
            if (onClick != null)
            {
                button.onClick.AddListener(onClick);
            }
            return Add<ButtonUGUI>(go, ("m_button", button), ("m_label", label));
        }

        /// <summary>
        /// A uGUI InputField with an InputFieldUGUI; onEndEdit is the inspector's end-edit handler.
        /// </summary>
        public static InputFieldUGUI InputField(string name, GameObject parent, UnityAction<string> onEndEdit = null)
        {
            GameObject go = Object(name, parent);
            UInputField field = Add<UInputField>(go);
            if (onEndEdit != null)
            {
                field.onEndEdit.AddListener(onEndEdit);
            }
            return Add<InputFieldUGUI>(go, ("m_inputField", field));
        }

        /// <summary>
        /// A uGUI Toggle with its label (a child "Label") and a ToggleUGUI; onValueChanged is the inspector's handler.
        /// </summary>
        public static ToggleUGUI Toggle(string name, GameObject parent, string text, bool isOn, UnityAction<bool> onValueChanged = null)
        {
            GameObject go = Object(name, parent);
            UToggle toggle = Add<UToggle>(go);
            toggle.SetIsOnWithoutNotify(isOn);
            UText label = Add<UText>(Object("Label", go), ("text", text));
            if (onValueChanged != null)
            {
                toggle.onValueChanged.AddListener(onValueChanged);
            }
            return Add<ToggleUGUI>(go, ("m_toggle", toggle), ("m_label", label));
        }

        /// <summary>
        /// The HUD menu on go, with its labels under it: Health, Ammo, Safety and WeaponUp.
        /// </summary>
        public static HudMenu Hud(GameObject go)
        {
            return Add<HudMenu>(go, ("m_healthLabel", Label("Health", go, "")), ("m_ammoLabel", Label("Ammo", go, "")),
                ("m_weaponSafetyLabel", Label("Safety", go, "")), ("m_weaponUpLabel", Label("WeaponUp", go, "")));
        }

        /// <summary>
        /// The floating combat text menu under parent and its template, an inactive CombatText label that it copies over
        /// an entity.
        /// </summary>
        public static GameObject CombatText(GameObject parent)
        {
            GameObject go = Object("CombatTextMenu", parent);
            GameObject text = Object("CombatText", go);
            text.SetActive(false);
            TextMenu template = Add<TextMenu>(text, ("m_label", Label("Label", text, "")));
            Add<EntityEventTextDisplay3DMenu>(go, ("m_textMenu", template));
            return go;
        }

        /// <summary>
        /// A hidden TeamRoleSelectionMenu under parent: the Role dropdown (Team Leader, Rifleman), the BlueTeam toggle (on)
        /// and the Select button wired to its SelectTeamRole.
        /// </summary>
        public static TeamRoleSelectionMenu TeamRoleSelectionMenu(GameObject parent)
        {
            GameObject selection = Object("TeamRoleSelectionMenu", parent);
            selection.SetActive(false);
            var menu = Add<TeamRoleSelectionMenu>(selection);
            GameObject role = Object("Role", selection);
            UDropdown dropdown = Add<UDropdown>(role);
            dropdown.AddOptions(new List<string> { "Team Leader", "Rifleman" });
            Set(menu, ("m_roleDropdown", Add<DropdownUGUI>(role, ("m_dropdown", dropdown))), ("m_blueTeamToggle", Toggle("BlueTeam", selection, "Blue team", true)));
            Button("Select", selection, "Select", menu.SelectTeamRole);
            return menu;
        }

        /// <summary>
        /// A network prefab: a NetworkObject with one network script.
        /// </summary>
        public static GameObject NetworkPrefab(string name, Type script)
        {
            return Host.Prefab(() =>
            {
                GameObject go = Object(name);
                go.AddComponent<NetworkObject>();
                go.AddComponent(script);
                return go;
            });
        }

        /// <summary>
        /// The MLAPI session: a NetworkManager with its transport that knows the prefabs as network prefabs (each a
        /// resource under its name too), and the MLAPINetworkSystemBootstrap over it.
        /// </summary>
        public static void MlapiSession(IEnumerable<GameObject> prefabs)
        {
            GameObject go = Object("NetworkManager");
            Add<UNetTransport>(go);
            NetworkManager manager = Add<NetworkManager>(go);
            foreach (GameObject prefab in prefabs)
            {
                manager.NetworkConfig.NetworkPrefabs.Add(new NetworkPrefab { Prefab = prefab });
                Host.AddResource(prefab.name, prefab);
            }
            Bootstrap<MLAPINetworkSystemBootstrap>(("m_mlapiNetworkManager", manager));
        }

        /// <summary>
        /// A modal dialog on its own canvas, named after its type: the Title and Message labels, the confirm button (text
        /// OK) and, on the two-button one, the deny button, whose clicks call the dialog's handlers.
        /// </summary>
        public static T ModalDialog<T>(string confirmButton, string denyButton = null, string denyText = null) where T : ModalDialogMenu
        {
            GameObject canvas = Canvas(typeof(T).Name);
            var dialog = canvas.AddComponent<T>();
            Set(dialog, ("m_titleLabel", Label("Title", canvas, "")), ("m_messageLabel", Label("Message", canvas, "")),
                ("m_confirmButton", Button(confirmButton, canvas, "OK", dialog.OnConfirm)));
            if (dialog is DoubleButtonModalDialogMenu twoButtons)
            {
                twoButtons.m_denyButton = Button(denyButton, canvas, denyText, dialog.OnDeny);
            }
            return dialog;
        }

        /// <summary>
        /// A NetworkConnectionMenu on its own canvas: the input fields IP, Port, PlayerName and Password, the buttons
        /// Host, Server, Connect and Disconnect wired to its handlers, the ClientList with its ClientName item, and one
        /// panel a NetworkConnectionState: DisconnectedPanel, ConnectingPanel, ConnectedPanel.
        /// </summary>
        public static NetworkConnectionMenu NetworkConnectionMenu()
        {
            GameObject canvas = Canvas("NetworkConnectionMenu");
            var menu = canvas.AddComponent<NetworkConnectionMenu>();
            GameObject clientList = Object("ClientList", canvas);
            Button("Disconnect", canvas, "Disconnect", menu.OnDisconnect);
            return Set(menu,
                ("m_ipField", InputField("IP", canvas)),
                ("m_portField", InputField("Port", canvas)),
                ("m_playerNameField", InputField("PlayerName", canvas)),
                ("m_passwordField", InputField("Password", canvas)),
                ("m_startHostButton", Button("Host", canvas, "Host", menu.OnStartHost)),
                ("m_startServerButton", Button("Server", canvas, "Server", menu.OnStartServer)),
                ("m_connectClientButton", Button("Connect", canvas, "Connect", menu.OnStartClient)),
                ("m_clientList", Add<LayoutGroup>(clientList)),
                ("m_clientNameItem", Label("ClientName", clientList, "")),
                ("m_panels", new[] { "DisconnectedPanel", "ConnectingPanel", "ConnectedPanel" }.Select(n => Add<ImageUGUI>(Object(n, canvas))).ToArray()));
        }

        /// <summary>
        /// A hidden MessageSenderMenu on its own canvas: the Message input field, the Send button wired to its Send and
        /// the ReceivedText label.
        /// </summary>
        public static MessageSenderMenu MessageSenderMenu()
        {
            GameObject canvas = Canvas("MessageSenderMenu");
            var menu = canvas.AddComponent<MessageSenderMenu>();
            Button("Send", canvas, "Send", menu.Send);
            Set(menu, ("m_messageField", InputField("Message", canvas)), ("m_receivedText", Label("ReceivedText", canvas, "")));
            canvas.SetActive(false);
            return menu;
        }
    }
}
