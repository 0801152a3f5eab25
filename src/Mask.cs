/*
 * Shows one of twelve mask sprites when enabled while the sorter's mask flag is set. Mask_void
 * sets the animator's mask bool and plays a sound, with no phone check and no flag change.
 * OnDisable resets the bool and clears the sorter's mask flag.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Mask : MonoBehaviour
{
    public Sprite[] Mask_sprite;
    public GameObject Mask_GO;

    public int random_mask_int;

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
        if (Sorter.Mask_enable)
        {
            Random_mask();
        }
        else
        {
            Mask_GO.SetActive(false);
        }
    }
    public void Random_mask()
    {
        // Range(0, 12) gives 0 to 11, so Mask_sprite needs twelve entries.
        random_mask_int = UnityEngine.Random.Range(0, 12);
        Mask_GO.GetComponent<Image>().sprite = Mask_sprite[random_mask_int];

        Mask_GO.SetActive(true);
    }

    public void Mask_void()
    {
        // In story mode the panel's Probel is called only when dial is 84.
        if (PanelText.Story && PanelText.dial == 84)
        {
            PanelText.Probel();
        }
        Mask_GO.GetComponent<Animator>().SetBool("mask", true);
        Audio.GetComponent<AudioSource>().Play();
    }
    void OnDisable()
    {
        Mask_GO.GetComponent<Animator>().SetBool("mask", false);
        Sorter.Mask_enable = false;
    }
}
