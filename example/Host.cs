/*
 * Builds one game's scene under a root object that stays switched off while it is built, then
 * switches the root on and answers typed commands against it. Start must run first: it calls
 * Engine.Reset, makes the root, builds the chosen scene and only then activates it. During
 * building, the chemistry scene registers its adjustable controls through Add_setting. Do splits
 * each line, sends it to Click, Set, Engine.Run or Show, and adds a notice whenever Engine.quit is
 * set. Show walks the hierarchy depth first from the root and prints only objects that are active
 * in the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: loads one game's scene, wakes it and carries out the player's typed
/// commands (click, set, wait, show).
/// </summary>
public class Host
{
    public readonly GameObject root;
    /// <summary>
    /// Keyed by the control object's name; the handler gets the raw value text and does its own
    /// parsing.
    /// </summary>
    readonly Dictionary<string, (GameObject control, Action<string> handler)> settings = new Dictionary<string, (GameObject, Action<string>)>();

    Host(string game)
    {
        root = new GameObject(game);
        // Kept off so the scene's components do not wake while they are only half wired; Start
        // switches it on at the end.
        root.SetActive(false);
    }

    /// <summary>
    /// Builds the scene ("chemistry" or "farm") while it is switched off, then switches it on so
    /// that its components wake as they would in Unity.
    /// </summary>
    public static Host Start(string game)
    {
        // Runs before the root and every scene object are made, so those objects are created after
        // the reset.
        Engine.Reset();
        var host = new Host(game);
        // Only the chemistry scene is given the host, so only it registers settings; in the farm
        // game every set command reports that no such setting exists.
        if (game == "chemistry")
            Scene_chemistry.Build(host.root, host);
        else if (game == "farm")
            Scene_farm.Build(host.root);
        else
            throw new ArgumentException("no game named " + game);
        host.root.SetActive(true);
        return host;
    }

    public void Add_setting(GameObject control, Action<string> handler)
    {
        // Plain assignment, so a second control with the same name replaces the first.
        settings[control.name] = (control, handler);
    }

    /// <summary>
    /// Carries out one command line and gives back what the host prints for it.
    /// </summary>
    public string Do(string line)
    {
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of it: "
        // click   Start " gives ["click", "Start"]. A blank line gives no words and returns ""
        // before the quit check.
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        string said;
        if (words.Length == 0)
            return "";
        else if (words[0] == "click" && words.Length == 2)
            said = Click(words[1]);
        else if (words[0] == "set" && words.Length == 3)
            said = Set(words[1], words[2]);
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // The seconds are parsed with the invariant culture, so "wait 1.5" advances time by
            // 1.5 whatever the machine's locale.
            Engine.Run(seconds);
            said = "";
        }
        else if (words[0] == "show" && words.Length == 1)
            said = Show();
        else
            said = "Commands: click NAME, set NAME VALUE, wait SECONDS, show.\n";
        // Checked after every command, the help text included, so the quit notice follows whatever
        // output caused it.
        if (Engine.quit)
            said += "The game has quit.\n";
        return said;
    }

    string Click(string name)
    {
        // Several buttons can share a name (the chemistry scene has two "Replay" and two "Menu"),
        // so every match is collected and tried.
        var buttons = Engine.Objects.Where(o => o.name == name && o.GetComponent<Button>() != null).ToList();
        if (buttons.Count == 0)
            return "There is no button named " + name + ".\n";
        // Any stops at the first Click that returns true, so once one same-named button acts, the
        // rest are not clicked.
        if (buttons.Any(o => o.GetComponent<Button>().Click()))
            return "";
        // When none acted, the message says "disabled" if at least one match is visible and
        // "hidden" if none are.
        if (buttons.Any(o => o.activeInHierarchy))
            return name + " is disabled: nothing happens.\n";
        return name + " is hidden: nothing happens.\n";
    }

    string Set(string name, string value)
    {
        if (!settings.TryGetValue(name, out var setting))
            return "There is no setting named " + name + ".\n";
        // A control under a switched-off parent counts as hidden, and its handler is not run.
        if (!setting.control.activeInHierarchy)
            return name + " is hidden: nothing happens.\n";
        try
        {
            setting.handler(value);
        }
        catch (Exception e) when (e is FormatException || e is OverflowException)
        {
            // Only parse failures are turned into this message: "set Fullscreen yes" makes
            // bool.Parse throw FormatException. Any other exception passes up to the caller.
            return name + " does not take " + value + ".\n";
        }
        return "";
    }

    /// <summary>
    /// One line for each object on screen that shows something, in the order of the hierarchy;
    /// then the screen's settings.
    /// </summary>
    public string Show()
    {
        var text = new StringBuilder();
        Show(root, text);
        // The screen line comes after the whole hierarchy, so it is always last.
        text.Append("screen " + Screen.width + "x" + Screen.height + ", full screen " + Screen.fullScreen + ", quality " + QualitySettings.GetQualityLevel() + "\n");
        return text.ToString();
    }

    void Show(GameObject go, StringBuilder text)
    {
        // Returns before the children are visited, so a switched-off object hides its whole
        // subtree.
        if (!go.activeInHierarchy)
            return;
        var parts = new List<string>();
        var label = go.GetComponent<Text>();
        if (label != null)
            parts.Add("\"" + label.text + "\"");
        var image = go.GetComponent<Image>();
        if (image != null)
        {
            parts.Add(image.sprite == null ? "image" : image.sprite.name);
            // Colour and fill are printed only when they differ from white and 1, so a plain image
            // prints just its sprite name or "image".
            if (!image.color.Equals(Color.white))
                parts.Add("color " + image.color);
            if (image.fillAmount != 1)
                parts.Add("fill " + Number(image.fillAmount));
        }
        var slider = go.GetComponent<Slider>();
        if (slider != null)
            parts.Add("value " + Number(slider.value));
        var button = go.GetComponent<Button>();
        // Only a disabled button is noted; an enabled one adds nothing.
        if (button != null && !button.enabled)
            parts.Add("button off");
        var audio = go.GetComponent<AudioSource>();
        if (audio != null && audio.isPlaying)
            parts.Add("plays " + audio.clip.name + " at volume " + Number(audio.volume));
        var animator = go.GetComponent<Animator>();
        if (animator != null && animator.parameters.Count > 0)
            parts.Add(string.Join(" ", animator.parameters.Select(p => p.Key + "=" + p.Value)));
        var angles = go.transform.rotation.eulerAngles;
        // A non-zero angle on any axis triggers the entry, but only the z angle is printed.
        if (angles.x != 0 || angles.y != 0 || angles.z != 0)
            parts.Add("rotation " + Number(angles.z));
        // An object with nothing to show prints no line, but its children are still visited.
        if (parts.Count > 0)
            text.Append(go.name + ": " + string.Join(", ", parts) + "\n");
        for (int i = 0; i < go.transform.childCount; i++)
            Show(go.transform.GetChild(i).gameObject, text);
    }

    static string Number(float value)
    {
        // Up to three decimals with trailing zeros dropped and a dot as separator: 0.4f gives
        // "0.4", 0.12345f gives "0.123", 1 gives "1".
        return value.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
