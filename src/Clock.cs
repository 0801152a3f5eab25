/*
 * Shows one of four clock sprites and starts the Audio2 sound when enabled while the sorter's
 * clock flag is set. Clock_void does nothing while the phone flag is set; otherwise it sets the
 * animator's clock bool, plays Audio, stops Audio2 and clears the clock flag. OnDisable resets the
 * bool, stops Audio2 and clears the flag as well.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Clock : MonoBehaviour
{
    public Sprite[] Clock_sprite;
    public GameObject Clock_GO;

    public int random_clock_int;

    public PanelText PanelText;
    public GameObject Panel;

    public GameObject Audio;
    public GameObject Audio2;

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
        if (Sorter.Clock_enable)
        {
            Random_clock();
        }
        else
        {
            Clock_GO.SetActive(false);
        }
    }
    public void Random_clock()
    {
        // Index 0 to 3, so Clock_sprite needs four entries.
        random_clock_int = UnityEngine.Random.Range(0, 4);
        Clock_GO.GetComponent<Image>().sprite = Clock_sprite[random_clock_int];

        Clock_GO.SetActive(true);
        Audio2.GetComponent<AudioSource>().Play();
    }

    public void Clock_void()
    {
        // While the phone flag is set, a click leaves the clock, its sound and its flag unchanged.
        if(Sorter.Phone_enable == false)
        {
            if (PanelText.Story && PanelText.dial == 147)
            {
                PanelText.Probel();
            }
            Clock_GO.GetComponent<Animator>().SetBool("clock", true);
            Audio.GetComponent<AudioSource>().Play();
            Audio2.GetComponent<AudioSource>().Stop();
            Sorter.Clock_enable = false;
        }
        
    }
    void OnDisable()
    {
        // Resetting the bool means the next enable does not begin with clock already true.
        Clock_GO.GetComponent<Animator>().SetBool("clock", false);
        Audio2.GetComponent<AudioSource>().Stop();
        Sorter.Clock_enable = false;
    }
}
