/*
 * Asset holding a title, an icon, and sections that each pair a heading and text with a link.
 */
using System;
using UnityEngine;

public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;

    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }

    public Section[] sections;
    public bool loadedLayout;
}
