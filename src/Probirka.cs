/*
 * When enabled while the sorter's probirka flag is set, it calls Sorter.Probirka_blok and shows
 * sprite 0. Each Probirka_void call then steps the sprite forward with a sound, and the call after
 * sprite 3 hides the object, calls Probirka_unblok outside story mode and plays Audio2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Probirka : MonoBehaviour
{
    public Sprite[] Probirka_sprite;
    public GameObject Probirka_GO;

    public int Probirka_int;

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
        if (Sorter.Probirka_enable)
        {
            Random_Probirka();
        }
        else
        {
            Probirka_GO.SetActive(false);
        }
    }
    public void Random_Probirka()
    {
        Sorter.Probirka_blok();
        Probirka_int = 0;
        Probirka_GO.GetComponent<Image>().sprite = Probirka_sprite[Probirka_int];

        Probirka_GO.SetActive(true);
    }

    public void Probirka_void()
    {
        // Starting from 0, calls one to three show sprites 1 to 3, so Probirka_sprite needs four
        // entries; the fourth call makes the index 4 and finishes.
        Probirka_int++;
        if(Probirka_int <= 3)
        {
            Probirka_GO.GetComponent<Image>().sprite = Probirka_sprite[Probirka_int];
            Audio.GetComponent<AudioSource>().Play();
        }
        else
        {
            if(PanelText.Story && PanelText.dial == 128)
            {
                PanelText.Probel();
            }
            Probirka_GO.SetActive(false);
            // In story mode Probirka_unblok is not called here.
            if(!PanelText.Story)
            {
                Sorter.Probirka_unblok();
            }           
            Audio2.GetComponent<AudioSource>().Play();
        }        
    }
    void OnDisable()
    {
        Sorter.Probirka_enable = false;
    }
}
