/*
 * Each time the object is enabled, plays one of five random audio clips, shows one of five random
 * sprites and picks a quote whose index range depends on the static Sorter.random_kategory and
 * Sorter.random_element values. A coroutine then types the chosen quote into a Text component one
 * character at a time. Quotes sit in blocks of four per category and element pair, so Citata needs
 * at least 80 entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fraza : MonoBehaviour
{
    /// <summary>
    /// Blocks of four quotes: the block number is random_kategory * 5 + random_element, so category
    /// 2, element 1 starts at (2*5+1)*4 = 44.
    /// </summary>
    public string[] Citata;

    public Sprite[] Fraza_sprite;
    public GameObject Fraza_image;
    public GameObject Citata_text;

    private string textout;

    public int random_image;
    public int random_citata;

    public AudioClip[] Medved_audio;
    /// <summary>
    /// OnEnable runs on every activation, so showing the object again replays audio and picks a new
    /// image and quote.
    /// </summary>
    public void OnEnable()
    {
        // Integer Random.Range excludes the upper bound and gives 0 to 4, so Medved_audio needs at
        // least five clips; Fraza_sprite below needs five sprites for the same reason.
        int random_sound = Random.Range(0, 5);
        GetComponent<AudioSource>().clip = Medved_audio [random_sound];
        GetComponent<AudioSource>().Play();

        random_image = Random.Range(0, 5);
        Fraza_image.GetComponent<Image>().sprite = Fraza_sprite[random_image];


        // If the Sorter pair matches none of these branches, random_citata keeps its previous
        // value, which is 0 on first use.
        if (Sorter.random_kategory == 0 && Sorter.random_element == 0)
        {
            random_citata = Random.Range(0, 4);
        }
        else if (Sorter.random_kategory == 0 && Sorter.random_element == 1)
        {
            random_citata = Random.Range(4, 8);
        }
        else if (Sorter.random_kategory == 0 && Sorter.random_element == 2)
        {
            random_citata = Random.Range(8, 12);
        }
        else if (Sorter.random_kategory == 0 && Sorter.random_element == 3)
        {
            random_citata = Random.Range(12, 16);
        }
        else if (Sorter.random_kategory == 0 && Sorter.random_element == 4)
        {
            random_citata = Random.Range(16, 20);
        }

        else if (Sorter.random_kategory == 1 && Sorter.random_element == 0)
        {
            random_citata = Random.Range(20, 24);
        }
        else if (Sorter.random_kategory == 1 && Sorter.random_element == 1)
        {
            random_citata = Random.Range(24, 28);
        }
        else if (Sorter.random_kategory == 1 && Sorter.random_element == 2)
        {
            random_citata = Random.Range(28, 32);
        }
        else if (Sorter.random_kategory == 1 && Sorter.random_element == 3)
        {
            random_citata = Random.Range(32, 36);
        }
        else if (Sorter.random_kategory == 1 && Sorter.random_element == 4)
        {
            random_citata = Random.Range(36, 40);
        }

        else if (Sorter.random_kategory == 2 && Sorter.random_element == 0)
        {
            random_citata = Random.Range(40, 44);
        }
        else if (Sorter.random_kategory == 2 && Sorter.random_element == 1)
        {
            random_citata = Random.Range(44, 48);
        }
        else if (Sorter.random_kategory == 2 && Sorter.random_element == 2)
        {
            random_citata = Random.Range(48, 52);
        }
        else if (Sorter.random_kategory == 2 && Sorter.random_element == 3)
        {
            random_citata = Random.Range(52, 56);
        }
        else if (Sorter.random_kategory == 2 && Sorter.random_element == 4)
        {
            random_citata = Random.Range(56, 60);
        }


        else if (Sorter.random_kategory == 3 && Sorter.random_element == 0)
        {
            random_citata = Random.Range(60, 64);
        }
        else if (Sorter.random_kategory == 3 && Sorter.random_element == 1)
        {
            random_citata = Random.Range(64, 68);
        }
        else if (Sorter.random_kategory == 3 && Sorter.random_element == 2)
        {
            random_citata = Random.Range(68, 72);
        }
        else if (Sorter.random_kategory == 3 && Sorter.random_element == 3)
        {
            random_citata = Random.Range(72, 76);
        }
        else if (Sorter.random_kategory == 3 && Sorter.random_element == 4)
        {
            random_citata = Random.Range(76, 80);
        }

        // The coroutine reads random_citata, so it starts only after the branch chain has set it.
        StartCoroutine(TextCoroutine());
    }

    IEnumerator TextCoroutine()
    {
        // Clearing first keeps the letters of the new quote from being appended to the previous
        // text.
        Citata_text.GetComponent<Text>().text = "";
        textout = Citata[random_citata];

        foreach (char letter in textout)
        {
            Citata_text.GetComponent<Text>().text += letter;
            // Each letter waits 0.02 seconds, so a 50-character quote takes about one second to
            // appear.
            yield return new WaitForSeconds(0.02f);
            StopCoroutine(TextCoroutine());
        }
        StopCoroutine(TextCoroutine());

    }

}
