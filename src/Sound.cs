/*
 * Copies Pig_Global.Sound into this object's AudioSource volume every frame.
 */
using UnityEngine;

public class Sound : MonoBehaviour { 
    public void Update()
    {
        GetComponent<AudioSource>().volume = Pig_Global.Sound;
    }
}
