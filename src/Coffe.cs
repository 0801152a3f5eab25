/*
 * Shows one of four coffe sprites and calls Sorter.Coffe_Enable when enabled while the sorter's
 * coffe flag is set. Coffe_void does nothing while the phone flag is set; otherwise it sets the
 * animator's coffe bool, calls Sorter.Coffe_end, plays a sound and clears the flag. OnDisable also
 * calls Coffe_end, so a click followed by disabling reaches the sorter twice.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Coffe : MonoBehaviour
{
    public Sprite[] Coffe_sprite;
    public GameObject Coffe_GO;

    public int random_coffe_int;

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
        if (Sorter.Coffe_enable)
        {
            Random_coffe();
        }
        else
        {
            Coffe_GO.SetActive(false);
        }
    }
    public void Random_coffe()
    {
        // Index 0 to 3 from the integer Range overload, so Coffe_sprite needs four entries.
        random_coffe_int = UnityEngine.Random.Range(0, 4);
        Coffe_GO.GetComponent<Image>().sprite = Coffe_sprite[random_coffe_int];

        Coffe_GO.SetActive(true);
        Sorter.Coffe_Enable();

    }
    public void Coffe_void()
    {
        if(Sorter.Phone_enable == false)
        {
            // In story mode the panel's Probel is called only when dial is 91.
            if (PanelText.Story && PanelText.dial == 91)
            {
                PanelText.Probel();
            }
            Coffe_GO.GetComponent<Animator>().SetBool("coffe", true);
            Sorter.Coffe_end();
            
            Audio.GetComponent<AudioSource>().Play();
            Sorter.Coffe_enable = false;
        }
        
    }
    void OnDisable()
    {
        Coffe_GO.GetComponent<Animator>().SetBool("coffe", false);
        Sorter.Coffe_end();
        Sorter.Coffe_enable = false;
    }
}
