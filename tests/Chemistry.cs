using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A player of the chemistry game who follows the story's prompts and sorts each character
/// right, reading the character's group off the script.
/// </summary>
public class Chemistry : Play
{
    static readonly string[] Targets = { "Metallograd", "Les", "Tumani", "Nebesa" };

    public Chemistry(int saved_levels = 0) : base("chemistry", saved_levels) { }

    /// <summary>
    /// Opens the level from the menu; level 1 also waits out its intro.
    /// </summary>
    public void Open_level(int level)
    {
        Do("click Start", "click Level" + level);
        if (level == 1)
            Do("wait 3.1");
    }

    public Sorter Sorter { get { return Seen("Sorter_GO").GetComponent<Sorter>(); } }

    /// <summary>
    /// The characters on the board.
    /// </summary>
    public GameObject[] Characters
    {
        get { return Engine.Objects.Where(o => o.activeInHierarchy && o.transform.parent?.name == "Persi").ToArray(); }
    }

    public string Right_target { get { return Targets[Sorter.random_kategory]; } }
    public string Wrong_target { get { return Targets[(Sorter.random_kategory + 1) % 2]; } }

    /// <summary>
    /// Clicks the panel until the story ends, and whatever it points at when it waits for a click.
    /// </summary>
    public void Walk_story(int until_dial = int.MaxValue)
    {
        for (int step = 0; PanelText.Story && PanelText.dial < until_dial; step++)
        {
            if (step > 400)
                throw new System.Exception("the story is stuck at step " + PanelText.dial);
            if (Clickable("Panel_Baza"))
                Do("click Panel_Baza", "wait 0.04");
            else if (Clickable(Right_target))
                Do("click " + Right_target, "wait 0.6");
            else
            {
                var prompt = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && (o.name.EndsWith("_GO") || o.name.StartsWith("Beidg"))
                    && o.GetComponent<Button>()?.enabled == true);
                Do("click " + prompt.name, "wait 0.6");
            }
        }
    }

    /// <summary>
    /// Deals with the props that would make a right answer count as wrong or block it, then sorts
    /// the character right and waits for the next one.
    /// </summary>
    public void Answer()
    {
        while (Sorter.Phone_enable)
            Do("click Phone_GO");
        while (Clickable("Probirka_GO"))
            Do("click Probirka_GO");
        foreach (var prop in new[] { "Kolba_GO", "Coffe_GO", "Balloon_GO" })
        {
            if (Clickable(prop))
                Do("click " + prop);
        }
        if (Sorter.Beidg_folls)
            Do("click " + Engine.Objects.First(o => o.activeInHierarchy && o.name.StartsWith("Beidg") && o.GetComponent<Button>()?.enabled == true).name);
        Do("click " + Right_target, "wait 0.6");
    }
}
