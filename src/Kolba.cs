/*
 * Artefact forwards to the Kolba on its first array entry. Kolba shows one of three sprites plus
 * the matching fire object when enabled while the sorter's kolba flag is set, and outside story
 * mode arms Kolba_fail so a three-second timer then calls Sorter.Kolba_fail. Kolba_void, ignored
 * while the phone flag is set, clears Kolba_fail and Sorter.Kolba_folls, hides the fire, animates
 * and plays a sound before the timer fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Artefact : MonoBehaviour
{
    public GameObject[] Artefacts;

    public void Kolba_art()
    {
        // Artefacts[0] must carry a Kolba component, otherwise GetComponent yields null and this
        // call throws.
        Artefacts[0].GetComponent<Kolba>().Enable_kolba2();
    }
}


public class Kolba : MonoBehaviour
{
    public Sprite[] Kolba_sprite;
    public GameObject[] Kolba_fire;
    public GameObject Kolba_GO;

    public int random_kolba_int;

    public bool Kolba_fail;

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
        if(Sorter.Kolba_enable)
        {
            Random_kolba();
        } 
        else
        {
            Kolba_GO.SetActive(false);
        }        
    }
   
    /// <summary>
    /// Runs the same flag check as OnEnable, so the kolba can be re-shown without toggling the
    /// object.
    /// </summary>
    public void Enable_kolba2()
    {
        if (Sorter.Kolba_enable)
        {
            Random_kolba();
        }
        else
        {
            Kolba_GO.SetActive(false);
        }
    }

    public void Random_kolba()
    {
        // In story mode Kolba_fail keeps its last value, which Kolba_void and OnDisable set to
        // false.
        if(!PanelText.Story)
            Kolba_fail = true;

        // The index 0 to 2 chooses both the sprite and the Kolba_fire entry, so both arrays need
        // three entries.
        random_kolba_int = UnityEngine.Random.Range(0, 3);
        Kolba_GO.GetComponent<Image>().sprite = Kolba_sprite[random_kolba_int];
        Kolba_fire[random_kolba_int].SetActive(true);
        Kolba_GO.SetActive(true);

        StartCoroutine(Kolba_time());
    }
    
    IEnumerator Kolba_time()
    {
        yield return new WaitForSeconds(3f);
        if (Kolba_fail)
        {
            Sorter.Kolba_fail();
        }
        StopCoroutine(Kolba_time());
    }
  
    public void Kolba_void()
    {
        if (Sorter.Phone_enable == false)
        {
            if (PanelText.Story && PanelText.dial == 76)
            {
                PanelText.Probel();
            }
            Kolba_fail = false;
            Sorter.Kolba_folls = false;
            Kolba_GO.GetComponent<Animator>().SetBool("kolba", true);
            Kolba_fire[random_kolba_int].SetActive(false);

            Audio.GetComponent<AudioSource>().Play();
        }                  
    }
    void OnDisable()
    {
        Sorter.Kolba_enable = false;
        Kolba_fail = false;       
        Kolba_GO.GetComponent<Animator>().SetBool("kolba", false);  
        // random_kolba_int still holds the last pick, so this hides the same fire object
        // Random_kolba showed.
        Kolba_fire[random_kolba_int].SetActive(false);
    }
}
