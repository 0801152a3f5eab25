/*
 * Plays a random one of sixteen clips, picking another whenever playback stops. Each frame it sets
 * the volume to GlobalSetChemistry.Music, divided by 3 during story mode or while the sorter's
 * phone flag is set.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Music_val_chem : MonoBehaviour
{
    public AudioClip[] Music_list;
    void OnEnable()
    {
        Start_Music();
    }

    public void Start_Music()
    {
        // x is 0 to 15, so Music_list needs sixteen clips.
        int x = UnityEngine.Random.Range(0, 16);
        GetComponent<AudioSource>().clip = Music_list[x];
        GetComponent<AudioSource>().Play();       
    }
    public void Update()
    {
        if (PanelText.Story)
        {
            GetComponent<AudioSource>().volume = GlobalSetChemistry.Music / 3;
        }
        else if(Sorter.Phone_enable)
        {
            GetComponent<AudioSource>().volume = GlobalSetChemistry.Music / 3;
        }
        else
        {
            GetComponent<AudioSource>().volume = GlobalSetChemistry.Music;
        }
        if(!GetComponent<AudioSource>().isPlaying)
        {
            Start_Music();
        }
       
    }
}
