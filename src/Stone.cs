/*
 * When enabled while the sorter's stone flag is set, it calls Sorter.Stone_def, shows one of four
 * stone sprites and starts a timer that calls Sorter.Stone_void every three seconds while that
 * flag stays set. This class's own Stone_void clears the flag, advances the panel in story mode at
 * dial 76, animates and plays a sound. A tick already waiting still calls Sorter.Stone_void once
 * more before the repeat stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Stone : MonoBehaviour
{
    public Sprite[] Stone_sprite;
    public GameObject Stone_GO;

    public int random_stone_int;

    public GameObject Audio; 

    public Sorter Sorter;
    public GameObject Sorter_GO;

    public PanelText PanelText;
    public GameObject Panel;

    public void Awake()
    {
        Panel = GameObject.FindGameObjectWithTag("Panel");
        PanelText = Panel.GetComponent<PanelText>();

        Sorter_GO = GameObject.FindGameObjectWithTag("Sorter");
        Sorter = Sorter_GO.GetComponent<Sorter>();
    }
    public void OnEnable()
    {
        if (Sorter.Stone_enable)
        {
            Random_stone();
        }
        else
        {
            Stone_GO.SetActive(false);
        }
    }
    public void Enable_Stone2()
    {
        if (Sorter.Stone_enable)
        {
            Random_stone();
        }
        else
        {
            Stone_GO.SetActive(false);
        }
    }
    public void Random_stone()
    {
        Sorter.Stone_def();
        // Index 0 to 3, so Stone_sprite needs four entries.
        random_stone_int = UnityEngine.Random.Range(0, 4);
        Stone_GO.GetComponent<Image>().sprite = Stone_sprite[random_stone_int];

        Stone_GO.SetActive(true);

        StartCoroutine(Stone_time());
    }
    IEnumerator Stone_time()
    {
        yield return new WaitForSeconds(3f); 
        // Sorter.Stone_void runs before the flag is checked, so it runs on this tick even if the
        // flag was cleared during the wait.
        Sorter.Stone_void();
        StopCoroutine(Stone_time());
        if (Sorter.Stone_enable)
        {
            // Each tick starts a fresh coroutine, repeating every three seconds while Stone_enable
            // stays true.
            StartCoroutine(Stone_time());
        }
    }
    public void Stone_void()
    {
        if (PanelText.Story && PanelText.dial == 76)
        {
            PanelText.Probel();
        }
        Sorter.Stone_enable = false;  
            Stone_GO.GetComponent<Animator>().SetBool("stone", true);
            Audio.GetComponent<AudioSource>().Play();       
    }

    void OnDisable()
    {
        Sorter.Stone_enable = false;
        // Resetting the bool means the next enable does not begin with stone already true.
        Stone_GO.GetComponent<Animator>().SetBool("stone", false);
    }
}
