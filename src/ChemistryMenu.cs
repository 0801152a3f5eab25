/*
 * Runs the main menu of the chemistry game. It switches between the start screen, settings and the
 * level list, starts a chosen level, and applies display and volume settings. A level button
 * writes its number to the static GlobalSetChemistry.Level, hides Menu_Global and activates the
 * Sorter object; Main_menu reverses that swap. Opening the level list calls Load_game, which fills
 * the score labels from PlayerPrefs and unlocks entry N of the Lock, Unlock and Levels arrays when
 * level N has a positive saved score. The settings handlers take an integer index, a bool or a
 * slider value and apply it at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChemistryMenu : MonoBehaviour {

    /// <summary>
    /// Gameplay object that is switched on when a level starts. Inside this class the name refers
    /// to this GameObject field, not to the static Sorter type read by the badge script.
    /// </summary>
    public GameObject Sorter;
    public GameObject Menu_Global;
    public GameObject Menu_Levels;
    public GameObject Menu_start;
    public GameObject Setting;
    /// <summary>
    /// Score labels with Text components: index 0 holds level 1 and index 29 holds level 30.
    /// </summary>
    public GameObject[] Scores;
    /// <summary>
    /// Lock, Unlock and Levels are indexed as in Load_game: entry N changes when level N has a
    /// score, up to index 30. Each array therefore needs 31 entries, and entry 0 is never changed
    /// here.
    /// </summary>
    public GameObject[] Lock;
    public GameObject[] Unlock;
    public GameObject[] Levels;
    /// <summary>
    /// Last index passed to ChangeQuality.
    /// </summary>
    public int quality;

    public GameObject SL_Sound;
    public GameObject SL_Music;

    /// <summary>
    /// Load_game runs every time the level list opens, so scores saved since the last visit appear.
    /// </summary>
    public void Start_game_button () {
        Menu_start.SetActive(false);
        Menu_Levels.SetActive(true);
        Load_game();
	}

    /// <summary>
    /// Swaps the start screen for the settings panel; Setting_back swaps them back.
    /// </summary>
    public void Setting_button ()
    {
        Menu_start.SetActive(false);
        Setting.SetActive(true);
    }

    public void Setting_back ()
    {
        Menu_start.SetActive(true);
        Setting.SetActive(false);
    }

    /// <summary>
    /// Returns from the level list to the start screen without touching saved data.
    /// </summary>
    public void Start_back()
    {
        Menu_start.SetActive(true);
        Menu_Levels.SetActive(false);
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public void Game_exit ()
    {
        Application.Quit();
    }

    /// <summary>
    /// Every level button follows this pattern. The level number is stored before Sorter is
    /// activated, so any component that reads GlobalSetChemistry.Level while activating already
    /// sees the new value.
    /// </summary>
    public void Press_button_levels_1()
    {
        GlobalSetChemistry.Level = 1;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_2()
    {
        GlobalSetChemistry.Level = 2;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_3()
    {
        GlobalSetChemistry.Level = 3;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_4()
    {
        GlobalSetChemistry.Level = 4;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_5()
    {
        GlobalSetChemistry.Level = 5;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_6()
    {
        GlobalSetChemistry.Level = 6;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_7()
    {
        GlobalSetChemistry.Level = 7;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_8()
    {
        GlobalSetChemistry.Level = 8;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_9()
    {
        GlobalSetChemistry.Level = 9;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_10()
    {
        GlobalSetChemistry.Level = 10;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_11()
    {
        GlobalSetChemistry.Level = 11;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_12()
    {
        GlobalSetChemistry.Level = 12;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_13()
    {
        GlobalSetChemistry.Level = 13;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_14()
    {
        GlobalSetChemistry.Level = 14;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_15()
    {
        GlobalSetChemistry.Level = 15;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_16()
    {
        GlobalSetChemistry.Level = 16;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_17()
    {
        GlobalSetChemistry.Level = 17;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_18()
    {
        GlobalSetChemistry.Level = 18;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_19()
    {
        GlobalSetChemistry.Level = 19;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_20()
    {
        GlobalSetChemistry.Level = 20;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_21()
    {
        GlobalSetChemistry.Level = 21;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_22()
    {
        GlobalSetChemistry.Level = 22;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_23()
    {
        GlobalSetChemistry.Level = 23;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_24()
    {
        GlobalSetChemistry.Level = 24;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_25()
    {
        GlobalSetChemistry.Level = 25;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_26()
    {
        GlobalSetChemistry.Level = 26;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_27()
    {
        GlobalSetChemistry.Level = 27;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_28()
    {
        GlobalSetChemistry.Level = 28;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_29()
    {
        GlobalSetChemistry.Level = 29;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }

    public void Press_button_levels_30()
    {
        // Level 30 is the highest button, matching the last score key read by Load_game.
        GlobalSetChemistry.Level = 30;
        Menu_Global.SetActive(false);
        Sorter.SetActive(true);
    }
    /// <summary>
    /// Inverse of the level buttons: shows the menu again and deactivates the gameplay object.
    /// GlobalSetChemistry.Level keeps its last value.
    /// </summary>
    public void Main_menu()
    {
        Menu_Global.SetActive(true);
        Sorter.SetActive(false);
    }
    /// <summary>
    /// Puts the menu back on its start screen whenever this component is disabled, so the level
    /// list is closed the next time it is enabled.
    /// </summary>
    private void OnDisable()
    {
        Menu_start.SetActive(true);
        Menu_Levels.SetActive(false);

    }
    /// <summary>
    /// Fullscreen flag passed to every later ChangeResolution call; only ChangeFullscreenMode
    /// changes it.
    /// </summary>
    public bool isFullscreen = true;
    /// <summary>
    /// Reads Score_Level1 to Score_Level30 from PlayerPrefs. GetFloat returns 0 for a missing key,
    /// so on a fresh install every label shows 0 and nothing is unlocked.
    /// </summary>
    public void Load_game()
    {
        // Scores are floats formatted with the current culture, so 12 shows as 12 and 12.5 keeps
        // its fraction.
        Scores[0].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level1").ToString();
        Scores[1].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level2").ToString();
        Scores[2].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level3").ToString();
        Scores[3].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level4").ToString();
        Scores[4].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level5").ToString();
        Scores[5].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level6").ToString();
        Scores[6].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level7").ToString();
        Scores[7].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level8").ToString();
        Scores[8].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level9").ToString();
        Scores[9].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level10").ToString();
        Scores[10].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level11").ToString();
        Scores[11].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level12").ToString();
        Scores[12].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level13").ToString();
        Scores[13].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level14").ToString();
        Scores[14].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level15").ToString();
        Scores[15].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level16").ToString();
        Scores[16].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level17").ToString();
        Scores[17].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level18").ToString();
        Scores[18].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level19").ToString();
        Scores[19].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level20").ToString();
        Scores[20].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level21").ToString();
        Scores[21].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level22").ToString();
        Scores[22].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level23").ToString();
        Scores[23].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level24").ToString();
        Scores[24].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level25").ToString();
        Scores[25].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level26").ToString();
        Scores[26].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level27").ToString();
        Scores[27].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level28").ToString();
        Scores[28].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level29").ToString();
        Scores[29].GetComponent<Text>().text = PlayerPrefs.GetFloat("Score_Level30").ToString();
        // Unlocking only adds. A score of 0 or less leaves the entry as it is, so nothing is
        // locked again by this method. Example: Score_Level1 = 5 hides Lock[1], shows Unlock[1]
        // and enables the Button on Levels[1].
        if (PlayerPrefs.GetFloat("Score_Level1") > 0)
        {
            Lock[1].SetActive(false);
            Unlock[1].SetActive(true);
            // Enabling the Button component is what lets this level entry respond to clicks.
            Levels[1].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level2") > 0)
        {
            Lock[2].SetActive(false);
            Unlock[2].SetActive(true);
            Levels[2].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level3") > 0)
        {
            Lock[3].SetActive(false);
            Unlock[3].SetActive(true);
            Levels[3].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level4") > 0)
        {
            Lock[4].SetActive(false);
            Unlock[4].SetActive(true);
            Levels[4].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level5") > 0)
        {
            Lock[5].SetActive(false);
            Unlock[5].SetActive(true);
            Levels[5].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level6") > 0)
        {
            Lock[6].SetActive(false);
            Unlock[6].SetActive(true);
            Levels[6].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level7") > 0)
        {
            Lock[7].SetActive(false);
            Unlock[7].SetActive(true);
            Levels[7].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level8") > 0)
        {
            Lock[8].SetActive(false);
            Unlock[8].SetActive(true);
            Levels[8].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level9") > 0)
        {
            Lock[9].SetActive(false);
            Unlock[9].SetActive(true);
            Levels[9].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level10") > 0)
        {
            Lock[10].SetActive(false);
            Unlock[10].SetActive(true);
            Levels[10].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level11") > 0)
        {
            Lock[11].SetActive(false);
            Unlock[11].SetActive(true);
            Levels[11].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level12") > 0)
        {
            Lock[12].SetActive(false);
            Unlock[12].SetActive(true);
            Levels[12].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level13") > 0)
        {
            Lock[13].SetActive(false);
            Unlock[13].SetActive(true);
            Levels[13].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level14") > 0)
        {
            Lock[14].SetActive(false);
            Unlock[14].SetActive(true);
            Levels[14].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level15") > 0)
        {
            Lock[15].SetActive(false);
            Unlock[15].SetActive(true);
            Levels[15].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level16") > 0)
        {
            Lock[16].SetActive(false);
            Unlock[16].SetActive(true);
            Levels[16].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level17") > 0)
        {
            Lock[17].SetActive(false);
            Unlock[17].SetActive(true);
            Levels[17].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level18") > 0)
        {
            Lock[18].SetActive(false);
            Unlock[18].SetActive(true);
            Levels[18].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level19") > 0)
        {
            Lock[19].SetActive(false);
            Unlock[19].SetActive(true);
            Levels[19].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level20") > 0)
        {
            Lock[20].SetActive(false);
            Unlock[20].SetActive(true);
            Levels[20].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level21") > 0)
        {
            Lock[21].SetActive(false);
            Unlock[21].SetActive(true);
            Levels[21].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level22") > 0)
        {
            Lock[22].SetActive(false);
            Unlock[22].SetActive(true);
            Levels[22].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level23") > 0)
        {
            Lock[23].SetActive(false);
            Unlock[23].SetActive(true);
            Levels[23].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level24") > 0)
        {
            Lock[24].SetActive(false);
            Unlock[24].SetActive(true);
            Levels[24].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level25") > 0)
        {
            Lock[25].SetActive(false);
            Unlock[25].SetActive(true);
            Levels[25].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level26") > 0)
        {
            Lock[26].SetActive(false);
            Unlock[26].SetActive(true);
            Levels[26].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level27") > 0)
        {
            Lock[27].SetActive(false);
            Unlock[27].SetActive(true);
            Levels[27].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level28") > 0)
        {
            Lock[28].SetActive(false);
            Unlock[28].SetActive(true);
            Levels[28].GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetFloat("Score_Level29") > 0)
        {
            Lock[29].SetActive(false);
            Unlock[29].SetActive(true);
            Levels[29].GetComponent<Button>().enabled = true;
        }
        // The last check touches index 30, the highest index used in the three arrays.
        if (PlayerPrefs.GetFloat("Score_Level30") > 0)
        {
            Lock[30].SetActive(false);
            Unlock[30].SetActive(true);
            Levels[30].GetComponent<Button>().enabled = true;
        }
    }
    /// <summary>
    /// Maps index 0–4 to a fixed resolution in ascending order; for example, 2 gives 1920x1080. Any
    /// other value matches no case and leaves the resolution unchanged. The stored isFullscreen
    /// flag is passed along each time.
    /// </summary>
    public void ChangeResolution(int resol)
    {
        switch (resol)
        {
            case 0:
                Screen.SetResolution(1280, 720, isFullscreen);
                break;
            case 1:
                Screen.SetResolution(1366, 768, isFullscreen);
                break;
            case 2:
                Screen.SetResolution(1920, 1080, isFullscreen);
                break;
            case 3:
                Screen.SetResolution(2560, 1440, isFullscreen);
                break;
            case 4:
                Screen.SetResolution(3840, 2160, isFullscreen);
                break;
        }
    }
    /// <summary>
    /// Applies the mode at once and stores it, so later resolution changes keep the same mode.
    /// </summary>
    public void ChangeFullscreenMode (bool val)
    {
        isFullscreen = val;
        Screen.fullScreen = isFullscreen;
    }
    /// <summary>
    /// The index goes straight to QualitySettings, so it must follow the order of quality levels
    /// configured in the project.
    /// </summary>
    public void ChangeQuality (int index)
    {
        quality = index;
        QualitySettings.SetQualityLevel(quality);
    }
    /// <summary>
    /// Copies the music slider's current value into the static GlobalSetChemistry.Music; nothing in
    /// this class applies it to an AudioSource.
    /// </summary>
    public void Music_change ()
    {
        GlobalSetChemistry.Music = SL_Music.GetComponent<Slider>().value;
    }
    /// <summary>
    /// Same as Music_change, but for the sound slider and GlobalSetChemistry.Sound.
    /// </summary>
    public void Sound_change()
    {
        GlobalSetChemistry.Sound = SL_Sound.GetComponent<Slider>().value;
    }
}
