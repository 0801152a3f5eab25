// Stand-in for the Unity editor's scene setup, written for this project: helpers that make
// objects and placeholder art for the scenes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the Unity editor would do for a scene: make the objects, nest them and wire their fields
/// and buttons. Art is a placeholder named after its array and index.
/// </summary>
public static class Scene
{
    public static GameObject Make(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    public static GameObject Make_image(string name, GameObject parent, bool active = true)
    {
        var go = Make(name, parent, active);
        go.AddComponent<Image>();
        return go;
    }

    public static GameObject Make_text(string name, GameObject parent)
    {
        var go = Make(name, parent);
        go.AddComponent<Text>();
        return go;
    }

    /// <summary>
    /// A button calls its handler by name, as the Inspector keeps it.
    /// </summary>
    public static GameObject Make_button(string name, GameObject parent, object target, string handler, bool active = true)
    {
        var go = Make_image(name, parent, active);
        var button = go.AddComponent<Button>();
        if (handler != null)
            button.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, handler));
        return go;
    }

    public static GameObject Make_audio(string name, GameObject parent, bool active = true)
    {
        var go = Make(name, parent, active);
        go.AddComponent<AudioSource>();
        return go;
    }

    public static Sprite[] Sprites(string array, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite(array + "[" + i + "]")).ToArray();
    }

    public static AudioClip[] Clips(string array, int count, float length)
    {
        return Enumerable.Range(0, count).Select(i => new AudioClip(array + "[" + i + "]", length)).ToArray();
    }

    public static string[] Lines(string array, int count)
    {
        return Enumerable.Range(0, count).Select(i => array + "[" + i + "]").ToArray();
    }

    /// <summary>
    /// The first object of that name, in the order they were made; with under, only below it.
    /// </summary>
    public static GameObject Find(string name, GameObject under = null)
    {
        foreach (var go in Engine.Objects)
        {
            for (var t = go.transform; go.name == name && t != null; t = t.parent)
            {
                if (under == null || t.gameObject == under)
                    return go;
            }
        }
        return null;
    }
}
