/*
 * Shows one of four phone sprites, calls Sorter.Headphone_blok and starts the Audio2 sound when
 * enabled while the sorter's phone flag is set. Phone_clic counts clicks and answers through
 * Phone_void on the second one. Phone_void resets the count, calls Headphone_unblok, plays Audio,
 * stops Audio2 and clears the phone flag, and OnDisable stops Audio2 and clears that flag too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Headphone : MonoBehaviour
{
    public Sprite[] Phone_sprite;
    public GameObject Phone_GO;

    public int random_Phone_int;

    public int click;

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
        if (Sorter.Phone_enable)
        {
            Random_Phone();
        }
        else
        {
            Phone_GO.SetActive(false);
        }
    }
    public void Random_Phone()
    {
        random_Phone_int = UnityEngine.Random.Range(0, 4);
        Phone_GO.GetComponent<Image>().sprite = Phone_sprite[random_Phone_int];

        Phone_GO.SetActive(true);
        Sorter.Headphone_blok();
       
        Audio2.GetComponent<AudioSource>().Play(); 

        if (PanelText.Story)
        {
            // Turning off Sound_val_Chemistry stops its per-frame volume write, so the fixed 0.2
            // set next stays in effect during story mode.
            Audio2.GetComponent<Sound_val_Chemistry>().enabled = false;
            Audio2.GetComponent<AudioSource>().volume = 0.2f;
        }
        else
        {
            // Outside story mode the re-enabled Sound_val_Chemistry sets Audio2's volume from
            // GlobalSetChemistry.Sound each frame.
            Audio2.GetComponent<Sound_val_Chemistry>().enabled = true;
        }
    }
    public void Phone_clic()
    {
        click++;
        // Clicks here are counted with no time limit: the first call takes click from 0 to 1, the
        // second from 1 to 2, which answers the phone and resets click to 0.
        if(click >= 2)
        {
            Phone_void();
        }
    }
    IEnumerator Click_time()
    {
        yield return new WaitForSeconds(0.5f);
        // After half a second only a count of exactly 2 answers, and the count is cleared either
        // way.
        if(click == 2)
        {
            Phone_void();
        }
        click = 0;
        StopCoroutine(Click_time());
    }
    public void Phone_void()
    {
        click = 0;
        if (PanelText.Story && PanelText.dial == 138)
        {
            PanelText.Probel();
        }
        Phone_GO.GetComponent<Animator>().SetBool("phone", true);
        Sorter.Headphone_unblok();
        
        Audio.GetComponent<AudioSource>().Play();        
        Audio2.GetComponent<AudioSource>().Stop();

        Sorter.Phone_enable = false;
    }
    void OnDisable()
    {
        Phone_GO.GetComponent<Animator>().SetBool("phone", false);
        Audio2.GetComponent<AudioSource>().Stop();
        Sorter.Phone_enable = false;
    }
}
