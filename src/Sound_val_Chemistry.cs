/*
 * Each frame copies GlobalSetChemistry.Sound into the attached AudioSource's volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Sound_val_Chemistry : MonoBehaviour
{
    public void Update()
    {
        GetComponent<AudioSource>().volume = GlobalSetChemistry.Sound;
    }
}
