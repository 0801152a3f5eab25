/*
 * Drives a scripted tutorial: each Probel press either finishes the line being typed or advances
 * the static dial counter, then types Dialog[dial] letter by letter and at fixed steps switches
 * views through Pig_game. At step 43 the panel closes, Story is cleared and Pig_monitoring's day
 * cycle begins.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

public class Pig_panel : MonoBehaviour
{
    public string[] Dialog;

    public bool typing;
    public bool typing_finish;

    /// <summary>
    /// Static, so every Pig_panel shares one step counter; it is also the index into Dialog.
    /// </summary>
    public static int dial;

    public GameObject Text_Panel;

    private string textout;
    /// <summary>
    /// When set, each line appears whole instead of being typed.
    /// </summary>
    public bool propusk_text;

    public GameObject Panel_Baza;
    public static bool Story;

    public GameObject Ferma_full;

    public Pig_game Pig_game;
    public Pig_monitoring Pig_monitoring;

    public void Start_game()
    {
       Story = true;
       // Next_dial increments before reading, so the first line shown is Dialog[1].
       dial = 0;
       Panel_Baza.SetActive(true);
       Next_dial();
    }

    public void Probel()
    {
        // A press during typing only finishes the line; the next press, once typing is false,
        // advances.
        if (typing)
        {
            typing_finish = true;
        }
        else
        {
            Next_dial();
        }
    }

    public void Next_dial()
    {
        typing_finish = false;
        dial += 1;

        // Dialog needs an entry for every step reached, at least up to index 43, since that line
        // is still typed.
        if (dial == 5)
        {
            Ferma_full.SetActive(true);
        }
        else if (dial == 7)
        {
            Pig_game.Set_San();
        }
        else if (dial == 9)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 10)
        {
            Pig_game.Set_Scl();
        }
        else if (dial == 11)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 12)
        {
            Pig_game.Set_Vet();
        }
        else if (dial == 13)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 14)
        {
            Pig_game.Set_Rep();
        }
        else if (dial == 18)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 19)
        {
            Pig_game.Set_Pod();
        }
        else if (dial == 24)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 25)
        {
            Pig_game.Set_Dor();
        }
        else if (dial == 28)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 29)
        {
            Pig_game.Set_Otk();
        }
        else if (dial == 33)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 34)
        {
            Pig_game.Set_Uboy();
        }
        else if (dial == 38)
        {
            Pig_game.Set_ferma();
        }
        else if (dial == 43)
        {
            Panel_Baza.SetActive(false);
            Story = false;
            Pig_monitoring.Day_void();
        }

        StartCoroutine(TextCoroutine());
    }

    IEnumerator TextCoroutine()
    {
        if (propusk_text)
        {
            Text_Panel.GetComponent<Text>().text = "";
            textout = Dialog[dial];
            Text_Panel.GetComponent<Text>().text += textout;
        }
        else
        {
            Text_Panel.GetComponent<Text>().text = "";
            textout = Dialog[dial];
            // Stays true until the last letter is out, which makes Probel skip rather than
            // advance.
            typing = true;

            foreach (char letter in textout)
            {
                Text_Panel.GetComponent<Text>().text += letter.ToString();
                // typing_finish is set by Probel during typing. The full text is then written on
                // every remaining letter, and because the coroutine never yields again it completes
                // within this frame.
                if (!typing_finish)
                {
                    // At 0.02 seconds per letter, a 50-letter line takes about one second.
                    yield return new WaitForSeconds(0.02f);
                }
                else
                {
                    Text_Panel.GetComponent<Text>().text = "";
                    Text_Panel.GetComponent<Text>().text = textout;
                    StopCoroutine(TextCoroutine());
                }
            }
            typing = false;
        }

        StopCoroutine(TextCoroutine());
    }
}
