/*
 * Shows one of five halat sprites when enabled while the sorter's halat flag is set. Halat_void
 * does nothing while the phone flag is set; otherwise it sets the animator's halat bool, plays a
 * sound, calls Sorter.Halat_def, clears the flag and, depending on GlobalSetChemistry.Level, asks
 * the sorter for one follow-up random event. OnDisable resets the bool and repeats the Halat_def
 * call and flag clear.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Halat : MonoBehaviour
{
    public Sprite[] Halat_sprite;
    public GameObject Halat_GO;

    public int random_halat_int;

    public PanelText PanelText;
    public GameObject Panel;

    public GameObject Audio;

    public Sorter Sorter;
    public GameObject Sorter_GO;

    public void Awake()
    {
        Panel = GameObject.FindGameObjectWithTag("Panel");
        PanelText = Panel.GetComponent<PanelText>();

        Sorter_GO = GameObject.FindGameObjectWithTag("Sorter");
        Sorter = Sorter_GO.GetComponent<Sorter>();
    }
    public void OnEnable()
    {
        if (Sorter.Halat_enable)
        {
            Random_halat();
        }
        else
        {
            Halat_GO.SetActive(false);
        }
    }
    public void Random_halat()
    {
        // Range(0, 5) yields 0 to 4, so Halat_sprite needs five entries.
        random_halat_int = UnityEngine.Random.Range(0, 5);
        Halat_GO.GetComponent<Image>().sprite = Halat_sprite[random_halat_int];
        Halat_GO.SetActive(true);
    }
    public void Halat_void()
    {
        if (Sorter.Phone_enable == false)
        {
            if (PanelText.Story && PanelText.dial == 47)
            {
                PanelText.Probel();
            }
            Halat_GO.GetComponent<Animator>().SetBool("halat", true);
            Audio.GetComponent<AudioSource>().Play();

            Sorter.Halat_def();
            Sorter.Halat_enable = false;
            // The level thresholds are checked from highest down: at 11 or more one of three
            // follow-ups is picked, at 10 one of two, at 8 or 9 always Random_kolba_2, and below 8
            // none. For example, at level 10 y is 0 or 1, so Random_balloon_void is never reached.
            if (GlobalSetChemistry.Level >= 14)
            {
                // y is 0, 1 or 2, so each of the three follow-ups has a one-in-three chance.
                int y = UnityEngine.Random.Range(0, 3);
                if (y == 0)
                {
                    Sorter.Random_kolba_2();
                }
                else if (y == 1)
                {
                    Sorter.Random_coffe_void();
                }
                else if (y == 2)
                {
                    Sorter.Random_balloon_void();
                }
            }
            else if (GlobalSetChemistry.Level >= 11)
            {
                int y = UnityEngine.Random.Range(0, 3);
                if (y == 0)
                {
                    Sorter.Random_kolba_2();
                }
                else if (y == 1)
                {
                    Sorter.Random_coffe_void();
                }
                else if (y == 2)
                {
                    Sorter.Random_balloon_void();
                }
            }
            else if (GlobalSetChemistry.Level >= 10)
            {
                int y = UnityEngine.Random.Range(0, 2);
                if (y == 0)
                {
                    Sorter.Random_kolba_2();
                }
                else if (y == 1)
                {
                    Sorter.Random_coffe_void();
                }
            }
            else if (GlobalSetChemistry.Level >= 8)
            {
                Sorter.Random_kolba_2();
            }
        }        
    }
    void OnDisable()
    {
        // Resetting the bool means the next enable does not begin with halat already true.
        Halat_GO.GetComponent<Animator>().SetBool("halat", false);
        Sorter.Halat_def();
        Sorter.Halat_enable = false;
    }
}
