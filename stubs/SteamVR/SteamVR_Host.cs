// The SteamVR stand-in's host API (SteamVR has no such class): the console host sets what the headset's controllers report.
using System.Collections.Generic;
using UnityEngine;

namespace Valve.VR
{
    /// <summary>
    /// The state of the actions, set by the host as a headset's runtime would. An action is named by its path
    /// ("/actions/default/in/GrabPinch") or by its SteamVR_Actions property name ("default_GrabPinch"); case is ignored.
    /// The host first calls SteamVR_Actions.PreInitialize() (the project's generated registration) once, so that the
    /// actions exist. A state holds until set again. A button is "down" in the frame (Time.frameCount) in which it was
    /// pressed, so a press set between frames is down in the next frame. Reading a hand also sees what was set for
    /// Any; reading Any sees every source.
    /// </summary>
    public static class SteamVR_Host
    {
        private class Button
        {
            public bool held;
            public int downFrame = -1;
        }

        private static readonly Dictionary<(string, SteamVR_Input_Sources), Button> s_buttons = new Dictionary<(string, SteamVR_Input_Sources), Button>();
        private static readonly Dictionary<(string, SteamVR_Input_Sources), Vector2> s_axes = new Dictionary<(string, SteamVR_Input_Sources), Vector2>();

        /// <summary>
        /// Presses (true) or releases (false) a button action on a source.
        /// </summary>
        public static void SetBoolean(string action, SteamVR_Input_Sources source, bool state)
        {
            string key = Key(action);
            if (!s_buttons.TryGetValue((key, source), out Button button))
            {
                button = s_buttons[(key, source)] = new Button();
            }
            if (state && !button.held)
            {
                button.downFrame = Time.frameCount;
            }
            button.held = state;
        }

        /// <summary>
        /// Sets the axis (each in -1..1) of a two-axis action on a source.
        /// </summary>
        public static void SetVector2(string action, SteamVR_Input_Sources source, Vector2 axis)
        {
            s_axes[(Key(action), source)] = axis;
        }

        /// <summary>
        /// Releases every button and centres every axis (the host calls it when a run ends).
        /// </summary>
        public static void Clear()
        {
            s_buttons.Clear();
            s_axes.Clear();
        }

        internal static bool GetBoolean(string fullPath, SteamVR_Input_Sources source, bool downOnly)
        {
            string key = fullPath.ToLowerInvariant();
            foreach (KeyValuePair<(string, SteamVR_Input_Sources), Button> pair in s_buttons)
            {
                if (pair.Key.Item1 == key && (source == SteamVR_Input_Sources.Any || pair.Key.Item2 == source || pair.Key.Item2 == SteamVR_Input_Sources.Any)
                    && pair.Value.held && (!downOnly || pair.Value.downFrame == Time.frameCount))
                {
                    return true;
                }
            }
            return false;
        }

        internal static Vector2 GetVector2(string fullPath, SteamVR_Input_Sources source)
        {
            string key = fullPath.ToLowerInvariant();
            if (s_axes.TryGetValue((key, source), out Vector2 axis) && (axis.x != 0f || axis.y != 0f))
            {
                return axis;
            }
            foreach (KeyValuePair<(string, SteamVR_Input_Sources), Vector2> pair in s_axes)
            {
                if (pair.Key.Item1 == key && (source == SteamVR_Input_Sources.Any || pair.Key.Item2 == SteamVR_Input_Sources.Any)
                    && (pair.Value.x != 0f || pair.Value.y != 0f))
                {
                    return pair.Value;
                }
            }
            return Vector2.zero;
        }

        private static string Key(string action)
        {
            string path = action ?? "";
            int underscore = path.IndexOf('_');
            if (!path.StartsWith("/") && underscore > 0)
            {
                path = "/actions/" + path.Substring(0, underscore) + "/in/" + path.Substring(underscore + 1);
            }
            if (!SteamVR_Input.IsKnownAction(path))
            {
                Debug.LogWarning("[SteamVR] No action has the path " + path);
            }
            return path.ToLowerInvariant();
        }
    }
}
