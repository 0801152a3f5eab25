/*
 * Plays a random one of twelve clips, starting another whenever playback stops. Each frame it sets
 * the volume from Pig_Global.Music, divided by 3 while Pig_panel.Story is set.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Music : MonoBehaviour
{
    public AudioClip[] Music_list;
    void OnEnable()
    {
        Start_Music();
    }

    public void Start_Music()
    {
        // x is 0 to 11, so Music_list needs twelve clips.
        int x = UnityEngine.Random.Range(0, 12);
        GetComponent<AudioSource>().clip = Music_list[x];
        GetComponent<AudioSource>().Play();       
    }
    public void Update()
    {
        if (Pig_panel.Story)
        {
            GetComponent<AudioSource>().volume = Pig_Global.Music / 3;
        }       
        else
        {
            GetComponent<AudioSource>().volume = Pig_Global.Music;
        }
        if(!GetComponent<AudioSource>().isPlaying)
        {
            Start_Music();
        }
       
    }
}
