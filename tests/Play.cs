using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of a game, as the example host starts it, with its own saved-scores file. The scripts'
/// static fields start from their first values, as in a new run of the program.
/// </summary>
public class Play : IDisposable
{
    public readonly Host host;
    static readonly (FieldInfo, object)[] first_values = typeof(Sorter).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();
    readonly string prefs = Path.Combine(Path.GetTempPath(), "PlayerPrefs-" + Guid.NewGuid() + ".txt");

    public Play(string game, int saved_levels = 0)
    {
        foreach (var (field, value) in first_values)
            field.SetValue(null, value);
        PlayerPrefs.path = prefs;
        for (int level = 1; level <= saved_levels; level++)
            PlayerPrefs.SetFloat("Score_Level" + level, 10);
        UnityEngine.Random.InitState(1);
        host = Host.Start(game);
    }

    public string Do(params string[] commands)
    {
        return string.Concat(commands.Select(host.Do));
    }

    /// <summary>
    /// The object of that name that is on screen, or null.
    /// </summary>
    public GameObject Seen(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public string Text(string name)
    {
        return Seen(name).GetComponent<Text>().text;
    }

    public float Fill(string name)
    {
        return Seen(name).GetComponent<Image>().fillAmount;
    }

    public string Sprite(string name)
    {
        return Seen(name).GetComponent<Image>().sprite.name;
    }

    public Animator Animator(string name)
    {
        return Seen(name).GetComponent<Animator>();
    }

    public AudioSource Audio(string name)
    {
        return Seen(name).GetComponent<AudioSource>();
    }

    public bool Clickable(string name)
    {
        var go = Seen(name);
        return go != null && go.GetComponent<Button>().enabled;
    }

    /// <summary>
    /// Seeds the engine's random numbers so that the draws the game makes next pass the check,
    /// which makes those same draws.
    /// </summary>
    public static void Seed_for(Func<bool> draws)
    {
        int seed = 0;
        for (UnityEngine.Random.InitState(seed); !draws(); UnityEngine.Random.InitState(++seed)) { }
        UnityEngine.Random.InitState(seed);
    }

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.Empty(Engine.exceptions);
    }
}
