/*
 * Shows one badge from the Beidgs array each time this component is enabled, and handles a press
 * on that badge. OnEnable reads the static Sorter flags. In default mode it shows the slot
 * matching Sorter.random_kategory and Sorter.random_element, with its Button disabled. In random
 * mode it shows a different, randomly drawn slot, with its Button enabled. Beidg_void reacts to a
 * press by branching on the PanelText story state, and OnDisable clears the animator flag and the
 * Sorter flags again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Beidg_scripts : MonoBehaviour
{
    /// <summary>
    /// Badge objects indexed by slot. The category grid uses slots 0–19 and the random draw uses
    /// 0–30, so at least 31 entries are expected.
    /// </summary>
    public GameObject[] Beidgs;
    /// <summary>
    /// Slot from the most recent random draw. Beidg_void and OnDisable read it later, so it keeps
    /// its value between calls.
    /// </summary>
    public int random_beidg;
    public bool Random;
    /// <summary>
    /// Slot for the current category/element pair, equal to category * 5 + element. For example,
    /// category 2 with element 3 gives slot 13.
    /// </summary>
    public int defolt_element;
    public PanelText PanelText;
    public GameObject Panel;
    public GameObject Audio;

    /// <summary>
    /// Unity runs Awake before OnEnable, so PanelText is already looked up before any badge press
    /// can reach Beidg_void.
    /// </summary>
    public void Awake()
    {
        Panel = GameObject.FindGameObjectWithTag("Panel");
        PanelText = Panel.GetComponent<PanelText>();
    }
    /// <summary>
    /// Runs on every activation, so the badge is chosen again each time the object is switched on.
    /// </summary>
    public void OnEnable()
    {
        if (Sorter.Random_Baidg == false)
        {
            Defolt_beidg();
        }
        else {
            Random_Beidg();
        }
    }
    public void Defolt_beidg()
    {
        // Hide every badge first so that only the one chosen below stays visible.
        for (int x = 0; x < Beidgs.Length; x++)
        {
            Beidgs[x].SetActive(false);
        }
        // Maps category 0–3 and element 0–4 to slot category * 5 + element. A pair outside those
        // ranges matches no branch and leaves defolt_element at its previous value.
        if (Sorter.random_kategory == 0 && Sorter.random_element == 0)
        {
            defolt_element = 0;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 1)
        {
            defolt_element = 1;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 2)
        {
            defolt_element = 2;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 3)
        {
            defolt_element = 3;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 4)
        {
            defolt_element = 4;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 0)
        {
            defolt_element = 5;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 1)
        {
            defolt_element = 6;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 2)
        {
            defolt_element = 7;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 3)
        {
            defolt_element = 8;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 4)
        {
            defolt_element = 9;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 0)
        {
            defolt_element = 10;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 1)
        {
            defolt_element = 11;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 2)
        {
            defolt_element = 12;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 3)
        {
            defolt_element = 13;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 4)
        {
            defolt_element = 14;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 0)
        {
            defolt_element = 15;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 1)
        {
            defolt_element = 16;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 2)
        {
            defolt_element = 17;
        }
        else
      if (Sorter.random_kategory == 3 && Sorter.random_element == 3)
        {
            defolt_element = 18;
        }
        else
     if (Sorter.random_kategory == 3 && Sorter.random_element == 4)
        {
            defolt_element = 19;
        }
        // The default badge is visible, but its Button component is disabled, so it does not
        // respond to clicks.
        Beidgs[defolt_element].SetActive(true);
        Beidgs[defolt_element].GetComponent<Button>().enabled = false;
    }
    /// <summary>
    /// Computes the same default slot as Defolt_beidg, then shows only a randomly drawn slot that
    /// differs from it, with its Button enabled.
    /// </summary>
    public void Random_Beidg()
    {
        for (int x = 0; x < Beidgs.Length; x++)
        {
            Beidgs[x].SetActive(false);
        }
        // Same category/element mapping as in Defolt_beidg. Here the slot serves only to exclude
        // it from the random draw.
        if (Sorter.random_kategory == 0 && Sorter.random_element == 0)
        {
            defolt_element = 0;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 1)
        {
            defolt_element = 1;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 2)
        {
            defolt_element = 2;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 3)
        {
            defolt_element = 3;
        }
        else
          if (Sorter.random_kategory == 0 && Sorter.random_element == 4)
        {
            defolt_element = 4;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 0)
        {
            defolt_element = 5;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 1)
        {
            defolt_element = 6;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 2)
        {
            defolt_element = 7;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 3)
        {
            defolt_element = 8;
        }
        else
          if (Sorter.random_kategory == 1 && Sorter.random_element == 4)
        {
            defolt_element = 9;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 0)
        {
            defolt_element = 10;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 1)
        {
            defolt_element = 11;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 2)
        {
            defolt_element = 12;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 3)
        {
            defolt_element = 13;
        }
        else
          if (Sorter.random_kategory == 2 && Sorter.random_element == 4)
        {
            defolt_element = 14;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 0)
        {
            defolt_element = 15;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 1)
        {
            defolt_element = 16;
        }
        else
          if (Sorter.random_kategory == 3 && Sorter.random_element == 2)
        {
            defolt_element = 17;
        }
        else
      if (Sorter.random_kategory == 3 && Sorter.random_element == 3)
        {
            defolt_element = 18;
        }
        else
     if (Sorter.random_kategory == 3 && Sorter.random_element == 4)
        {
            defolt_element = 19;
        }

        // The int overload of Range excludes its upper bound, so the draw is 0 to 30.
        random_beidg = UnityEngine.Random.Range(0, 31);
        // On a collision the method calls itself and draws again. With 31 slots each draw collides
        // with chance 1/31, so retries are rare. Each retry hides all badges again first.
        if (random_beidg == defolt_element)
        {
            Random_Beidg();
        }
        else
        {
            Beidgs[random_beidg].SetActive(true);
            Beidgs[random_beidg].GetComponent<Button>().enabled = true;
        }
    }
    /// <summary>
    /// Does nothing while Sorter.Phone_enable is true. At story dialogue 38 or 40–41 it runs fixed
    /// story steps. Otherwise it reveals the default badge next to the pressed random one and
    /// clears the random-badge flags.
    /// </summary>
    public void Beidg_void()
    {
        if (Sorter.Phone_enable == false)
        {
            Audio.GetComponent<AudioSource>().Play();
            if (PanelText.Story == true && PanelText.dial == 38)
            {
                // Dialogue 38 animates slot 6, reveals slot 3, then hands control to
                // PanelText.Probel.
                Beidgs[6].GetComponent<Animator>().SetBool("beidg", true);
                Beidgs[3].SetActive(true);
                PanelText.Probel();
            }
            else
       if (PanelText.Story == true && (PanelText.dial == 40 || PanelText.dial == 41))
            {
                // Dialogue 40 or 41 animates slot 27, reveals slot 8, and also switches random
                // mode off.
                Beidgs[27].GetComponent<Animator>().SetBool("beidg", true);
                Beidgs[8].SetActive(true);
                PanelText.Level4_beidg();
                Sorter.Random_Baidg = false;
            }
            else
            {
                // random_beidg here is the value left by the most recent Random_Beidg call.
                Beidgs[defolt_element].SetActive(true);
                Beidgs[random_beidg].GetComponent<Animator>().SetBool("beidg", true);
                Sorter.Beidg_folls = false;
                Sorter.Random_Baidg = false;
            }
        }
    }
    private void OnDisable()
    {
        // Clears the animator bool set on a press, so the badge starts unanimated next time. It
        // also resets both Sorter flags, so the next enable takes the default path unless
        // Random_Baidg is set again.
        Beidgs[random_beidg].GetComponent<Animator>().SetBool("beidg", false);
        Sorter.Beidg_folls = false;
        Sorter.Random_Baidg = false;
    }
}
