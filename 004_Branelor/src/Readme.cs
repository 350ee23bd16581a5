/*
 * Holds the icon, title and headed text-and-link sections of a readme asset, plus a layout flag.
 */
using System;
using UnityEngine;

public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;

    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }

    public bool loadedLayout;
}
