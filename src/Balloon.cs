/*
 * Shows a randomly chosen balloon sprite when enabled while the sorter's balloon flag is set, and
 * outside story mode starts a three-second timer that calls Sorter.Balloon_fail if the flag is
 * still set by then. Balloon_void pops it: it clears the flag, hides BalloonShar, shows Boom,
 * calls Sorter.Balloon_end and plays a sound. OnDisable puts BalloonShar and Boom back for the
 * next enable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Balloon : MonoBehaviour
{
    public Sprite[] Balloon_sprite;
    public GameObject Balloon_GO;

    public GameObject BalloonShar;
    public GameObject Boom;

    public int random_balloon_int;

    public PanelText PanelText;
    public GameObject Panel;

    public GameObject Audio;

    public Sorter Sorter;
    public GameObject Sorter_GO;

    public void Awake()
    {
        // FindGameObjectWithTag returns null when no object has the tag, so Awake throws unless
        // both tagged objects exist.
        Panel = GameObject.FindGameObjectWithTag("Panel");
        PanelText = Panel.GetComponent<PanelText>();

        Sorter_GO = GameObject.FindGameObjectWithTag("Sorter");
        Sorter = Sorter_GO.GetComponent<Sorter>();
    }
    public void OnEnable()
    {
        if (Sorter.Balloon_enable)
        {
            Random_balloon();
        }
        else
        {
            Balloon_GO.SetActive(false);
        }
    }
    public void Random_balloon()
    {
        // The integer Range overload excludes its maximum, so the index is 0 to 3 and
        // Balloon_sprite needs four entries.
        random_balloon_int = UnityEngine.Random.Range(0, 4);
        Balloon_GO.GetComponent<Image>().sprite = Balloon_sprite[random_balloon_int];
        
        if(!PanelText.Story)
        {
            Sorter.Balloon_Enable();
        }
        Balloon_GO.SetActive(true);
        if(!PanelText.Story)
        {
            StartCoroutine(Balloon_time());
        }
    }
    IEnumerator Balloon_time()
    {
        yield return new WaitForSeconds(3f);
        // Balloon_void and OnDisable clear this flag, so a failure is reported only for a balloon
        // still unpopped after three seconds.
        if (Sorter.Balloon_enable)
        {
            Sorter.Balloon_fail();
        }
        StopCoroutine(Balloon_time());
    }
    public void Balloon_void()
    {
        if(PanelText.Story && PanelText.dial == 99)
        {
            PanelText.Probel();
        }
        Sorter.Balloon_enable = false;
        BalloonShar.SetActive(false);
        Boom.SetActive(true);
        Sorter.Balloon_end();
        Audio.GetComponent<AudioSource>().Play();
    }
    void OnDisable()
    {
        BalloonShar.SetActive(true);
        Boom.SetActive(false);
        Sorter.Balloon_enable = false;
    }
}
