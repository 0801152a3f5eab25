/*
 * Runs one sorting round. Start_sorter picks an element from one of four category arrays, either
 * as a fixed scripted step or at random, shows it, and rolls a chain of one-in-five hazard flags
 * whose gating depends on the level. A category button handler compares the pressed category with
 * random_kategory and updates GlobalSetChemistry's score, streak, progress and error counts. It
 * then starts Delet_pers_IE, which hides the element after half a second and either ends the round
 * or draws the next one. Time_start runs two countdown coroutines that drive the timer images and
 * call Fail_game when time runs out. The win, loss, replay and next-level handlers set or clear
 * the WIN_bool and loss flags that stop those coroutines and block further draws.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every element handler finds the element on screen through random_kategory (0 Metalli, 1
/// Nemetalli, 2 Gallogeni, 3 Gasi) and random_element. Each category array therefore needs at least
/// five entries, because random draws reach index 4. Each Medved_* sprite array is indexed with the
/// same element index as its category array, and Stone_void can read any of the Hand arrays at
/// indices 0 to 4.
/// </summary>
public class Sorter : MonoBehaviour
{    
    /// <summary>
    /// Main_menu shows Menu_Global and hides Sorter_GO.
    /// </summary>
    public GameObject Menu_Global;
    public GameObject Sorter_GO;
    /// <summary>
    /// These four objects carry the Button components that Probirka_blok and Headphone_blok
    /// disable. Intro_destr also uses Tumani and Nebesa to show or hide the category-2 and
    /// category-3 choices by level.
    /// </summary>
    public GameObject Metallograd;
    public GameObject Les;
    public GameObject Tumani;
    public GameObject Nebesa;
    /// <summary>
    /// Holds the element objects for category 0. Start_sorter activates one entry, and
    /// Delet_pers_IE or Fail_game deactivates it again.
    /// </summary>
    public GameObject[] Metalli;
    public GameObject[] Nemetalli;
    public GameObject[] Gallogeni;
    public GameObject[] Gasi; 
    /// <summary>
    /// Static, so the value is shared by all instances. It holds 0 to 3, naming which of the four
    /// arrays contains the element on screen, and every button, sprite and animator helper branches
    /// on it.
    /// </summary>
    public static int random_kategory;
    /// <summary>
    /// Index of the current element in its category array and in the matching sprite arrays.
    /// Start_sorter rewrites it on every draw.
    /// </summary>
    public static int random_element;
    public GameObject Score_info;
    public Image End_polosa;
    /// <summary>
    /// A marker that each correct answer moves right by End_polosa_float / Full_point_end, so after
    /// Full_point_end correct answers it has moved End_polosa_float in total.
    /// </summary>
    public GameObject End_polosa2;
    /// <summary>
    /// Total travel of the progress marker. At level 1, where Full_point_end is 12, each correct
    /// answer moves it 750 / 12 = 62.5 units.
    /// </summary>
    public float End_polosa_float = 750f;
    /// <summary>
    /// Set to true by Delet_pers_IE when progress reaches the goal.
    /// </summary>
    public bool Pobeda;
    /// <summary>
    /// Remaining ticks. Time_start_IE counts it down, and Time_start seeds it per level.
    /// </summary>
    public float Time;
    /// <summary>
    /// Elapsed ticks, counted up by Time_start_IE_2 and shown against Time_Over in the win menu.
    /// </summary>
    public float Time2;
    /// <summary>
    /// Total ticks for the level. It is the denominator of both timer fills.
    /// </summary>
    public float Time_Over;
    /// <summary>
    /// Drains as Time falls.
    /// </summary>
    public Image Time_image;
    /// <summary>
    /// Fills as Time2 rises.
    /// </summary>
    public Image Time_image2;
    /// <summary>
    /// Shows Error_user / Error_level after every counted error.
    /// </summary>
    public Image Error_image;
    /// <summary>
    /// Set by Fail_game together with loss.
    /// </summary>
    public bool Fail_bool;
    public GameObject Error_animatoin;
    public PanelText PanelText;
    /// <summary>
    /// Set by WIN_menu_open and cleared by the menu handlers. Both timer coroutines stop at their
    /// next tick once it is true, and Time_start_IE then skips Fail_game.
    /// </summary>
    public bool WIN_bool;
    public GameObject Win_menu;
    public GameObject Element_menu;
    public GameObject Fault_menu;
    public GameObject Time_menu;
    public GameObject Score_menu;
    public GameObject Fault_GO;
    public GameObject Time_GO;
    /// <summary>
    /// Set by Fail_game. It stops both timer coroutines and keeps Delet_pers_IE from drawing
    /// another element, until Replay_button, Next_level_button, Main_menu or OnDisable clears it.
    /// </summary>
    public bool loss;
    public GameObject Loss_menu;
    public GameObject Element_loss;
    public GameObject Fault_loss;
    public GameObject UIGame;
    /// <summary>
    /// Random_beidg_void always sets this flag together with Beidg_folls.
    /// </summary>
    public static bool Random_Baidg;
    /// <summary>
    /// While true, every button press counts as an error, even for the right category.
    /// </summary>
    public static bool Beidg_folls;
    /// <summary>
    /// Last roll of Random_beidg_void, from 0 to 4.
    /// </summary>
    public int Random_beidg_int;
    /// <summary>
    /// Its AudioSource plays on every correct answer.
    /// </summary>
    public GameObject Molodez;
    public GameObject Persi;
    public GameObject Panel;
    public GameObject Intro;
    public GameObject Main_camera;
    public GameObject Main_music;
    public GameObject GameUI;
    /// <summary>
    /// Static and polled by Update each frame. When set, it triggers Intro_destr, which clears it
    /// again.
    /// </summary>
    public static bool Intro_bool;
    /// <summary>
    /// When true, the element uses its noHand sprite. Random_coffe_void, Random_kolba_void,
    /// Random_balloon_void and Stone_void all do nothing while it is set.
    /// </summary>
    public static bool Halat_enable;
    /// <summary>
    /// Last roll of Random_halat_void, from 0 to 4.
    /// </summary>
    public int Halat;
    /// <summary>
    /// Each sprite array is parallel to one category array. noHand sprites are used while
    /// Halat_enable is set, and Hand sprites are the default look that Halat_def and Stone_def
    /// restore.
    /// </summary>
    public Sprite[] Medved_noHand_metall;
    public Sprite[] Medved_noHand_nemetall;
    public Sprite[] Medved_Hand_metall;
    public Sprite[] Medved_Hand_nemetall;
    public Sprite[] Medved_Hand_gallogen;
    public Sprite[] Medved_noHand_gallogen;
    public Sprite[] Medved_Hand_gasi;
    public Sprite[] Medved_noHand_gasi;
    /// <summary>
    /// A roll of 4 sets Kolba_enable and Kolba_folls together. Kolba_folls vetoes correct answers,
    /// and Kolba_enable blocks the coffee, balloon and stone rolls in Start_sorter.
    /// </summary>
    public static bool Kolba_enable;
    public int Kolba; 
    public static bool Kolba_folls;
    /// <summary>
    /// Only the headphone roll reads it: Random_Headphone_void is skipped while it is true.
    /// </summary>
    public static bool Mask_enable;
    public int Mask; 
    /// <summary>
    /// While true, every button press counts as an error. Coffe_end and a Halat roll clear it.
    /// </summary>
    public static bool Coffe_enable;
    public int Coffe;
    /// <summary>
    /// Blocks the stone roll and the Probirka roll in Start_sorter while true.
    /// </summary>
    public static bool Balloon_enable;
    public int Balloon;
    /// <summary>
    /// Set by the level-14 scripted step or by a roll in Stone_void.
    /// </summary>
    public static bool Stone_enable;
    public int Stone;
    /// <summary>
    /// Animator driven by the two Stone_edic coroutines through its "educ" integer.
    /// </summary>
    public GameObject Stone_edic;
    /// <summary>
    /// Chosen by Stone_void: which sprite array and which index supply the sprite shown in place of
    /// the element's own.
    /// </summary>
    public int random_stone_kategory;
    public int random_stone_element;
    public int stone_def_kategory;
    public int stone_def_element;
    /// <summary>
    /// Rolled from level 15 on, when neither coffee nor balloon is active.
    /// </summary>
    public static bool Probirka_enable;
    public int Probirka;
    /// <summary>
    /// Rolled from level 16 on, while the mask is off.
    /// </summary>
    public static bool Phone_enable;
    public int Phone;
    /// <summary>
    /// While true, both timer coroutines tick every half second instead of every second.
    /// </summary>
    public static bool Clock_enable;
    public int Clock;

    /// <summary>
    /// At level 1 the intro object is shown while the camera, music, characters, panel and game UI
    /// stay hidden; Update later calls Intro_destr once Intro_bool is set. At every other level the
    /// switch to gameplay happens at once.
    /// </summary>
    private void OnEnable()
    {
        if (GlobalSetChemistry.Level == 1)
        {
            Tumani.SetActive(true);
            Nebesa.SetActive(true);
            GameUI.SetActive(false);
            Persi.SetActive(false);
            Panel.SetActive(false);
            Intro.SetActive(true);
            Main_camera.SetActive(false);
            Main_music.SetActive(false);
        }
        else
        {
            Intro_destr();
        }
    }

    /// <summary>
    /// Brings up the gameplay objects and hides the intro. The category choices appear by level:
    /// Tumani from level 7, when Start_sorter begins drawing category 2, and Nebesa from level 13,
    /// when category 3 joins.
    /// </summary>
    public void Intro_destr()
    {
        if (GlobalSetChemistry.Level >= 13)
        {
            // Clearing the static flag here makes Update's call a single call rather than one
            // every frame.
            Intro_bool = false;
            Persi.SetActive(true);
            Panel.SetActive(true);
            Intro.SetActive(false);
            Main_camera.SetActive(true);
            Main_music.SetActive(true);
            Tumani.SetActive(true);
            Nebesa.SetActive(true);
            GameUI.SetActive(true);
        }
        else if (GlobalSetChemistry.Level >= 7)
        {
            Intro_bool = false;
            Persi.SetActive(true);
            Panel.SetActive(true);
            Intro.SetActive(false);
            Main_camera.SetActive(true);
            Main_music.SetActive(true);
            Tumani.SetActive(true);
            Nebesa.SetActive(false);
            GameUI.SetActive(true);
        }
        else
        {
            Intro_bool = false;
            Persi.SetActive(true);
            Panel.SetActive(true);
            Intro.SetActive(false);
            Main_camera.SetActive(true);
            Main_music.SetActive(true);
            Tumani.SetActive(false);
            Nebesa.SetActive(false);
            GameUI.SetActive(true);
        }
    }

    /// <summary>
    /// Seeds the timer per level. Levels 1, 2 and those above 18 have no branch, so Time, Time2 and
    /// Time_Over keep whatever they last held, and the coroutines still start. The values must be
    /// set before StartCoroutine, because each coroutine copies Time into its loop counter as it
    /// begins.
    /// </summary>
    public void Time_start()
    {       
        if (GlobalSetChemistry.Level == 3)
        {
            Time = 30;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 4)
        {
            Time = 45;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 5)
        {
            Time = 60;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 6)
        {
            Time = 45;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 7)
        {
            Time = 60;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 8)
        {
            Time = 70;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 9)
        {
            Time = 70;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 10)
        {
            Time = 75;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 11)
        {
            Time = 75;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 12)
        {
            Time = 70;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 13)
        {
            Time = 80;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 14)
        {
            Time = 90;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 15)
        {
            Time = 100;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 16)
        {
            Time = 110;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 17)
        {
            Time = 130;
            Time2 = 0;
            Time_Over = Time;
        }
        else if (GlobalSetChemistry.Level == 18)
        {
            Time = 120;
            Time2 = 0;
            Time_Over = Time;
        }

        // StartCoroutine runs each coroutine up to its first yield immediately. The first one
        // reads Time before it is ever decremented, so both loops run the same number of ticks.
        StartCoroutine(Time_start_IE());   
        StartCoroutine(Time_start_IE_2());   
    }

    /// <summary>
    /// The loop counter i, not Time, bounds the ticks: Time = 30 gives 30 ticks. The fill is
    /// written before the decrement, so the first tick shows 30/30 and the last shows 1/30; Time
    /// reaches 0 after the final tick without the image being redrawn.
    /// </summary>
    IEnumerator Time_start_IE()
    {
        for (float i = Time; i > 0; i--)
        {
            // Clock_enable is read on every tick, so a roll that turns the clock on or off changes
            // the pace from the next tick.
            if (Clock_enable)
            {
                yield return new WaitForSeconds(0.5f);
                Time_image.fillAmount = Time / Time_Over;
                Time--;

                // WIN_bool and loss are checked only after a wait, so a round can end up to one
                // tick before the coroutine notices.
                if (WIN_bool)
                {
                    break;
                }

                if (loss)
                {
                    break;
                }
            }
            else
            {
                yield return new WaitForSeconds(1);
                Time_image.fillAmount = Time / Time_Over;
                Time--;

                if (WIN_bool)
                {
                    break;
                }

                if (loss)
                {
                    break;
                }
            }
        }

        // Reached when the ticks run out or after a break. A break on WIN_bool skips Fail_game,
        // while expiry or a break on loss calls it.
        if (WIN_bool == false)
        {
            Fail_game();
        }
    }

    /// <summary>
    /// Counts Time2 up for the same number of ticks. The fill is written before the increment, so
    /// with Time_Over = 30 the image shows 0/30 on the first tick and 29/30 on the last, and Time2
    /// ends equal to the ticks completed.
    /// </summary>
    IEnumerator Time_start_IE_2()
    {
        for (float i = Time; i > 0; i--)
        {
            // Uses the same tick rate as Time_start_IE, so the two images stay in step.
            if (Clock_enable)
            {
                yield return new WaitForSeconds(0.5f);
                Time_image2.fillAmount = Time2 / Time_Over;
                Time2++;

                if (WIN_bool)
                {
                    break;
                }

                if (loss)
                {
                    break;
                }
            }
            else
            {
                yield return new WaitForSeconds(1);
                Time_image2.fillAmount = Time2 / Time_Over;
                Time2++;

                if (WIN_bool)
                {
                    break;
                }

                if (loss)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sets the level's goal Full_point_end, which is 10 + 2 × level (12 at level 1, 46 at level
    /// 18), and its error limit, then picks the element. When PanelText.Story is true and dial
    /// matches a fixed value, a scripted branch fixes the category, the element and sometimes a
    /// hazard flag; otherwise everything is drawn at random. Random.Range with ints excludes the
    /// upper bound, so Range(0, 2) returns 0 or 1. Delet_pers_IE calls this again after every
    /// answer outside story mode.
    /// </summary>
    public void Start_sorter()
    {
        if (GlobalSetChemistry.Level == 1)
        {
            // An error limit of 100 against a goal of 12 means level 1 can only be lost on time or
            // through many wrong answers.
            GlobalSetChemistry.Error_level = 100;
            GlobalSetChemistry.Full_point_end = 12;

            if (PanelText.Story == true && PanelText.dial == 5)
            {
                random_kategory = 0;
                random_element = 0;
                Metalli[random_element].SetActive(true);
            }
            else if (PanelText.Story == true && PanelText.dial == 7)
            {
                random_kategory = 1;
                random_element = 1;
                Nemetalli[random_element].SetActive(true);
            }
            else
            {
                // Range(0, 1) can only return 0, so a random draw at level 1 always shows element
                // 0 of either Metalli or Nemetalli.
                random_kategory = Random.Range(0, 2);
                random_element = Random.Range(0, 1);               
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 2)
        {
            // From level 2 on, three counted errors end the round.
            GlobalSetChemistry.Full_point_end = 14;
            GlobalSetChemistry.Error_level = 3;
            
            if (PanelText.Story == true && PanelText.dial == 12)
            {
                random_kategory = 0;
                random_element = 1;
                Metalli[random_element].SetActive(true);
            }
            else if (PanelText.Story == true && PanelText.dial == 14)
            {
                random_kategory = 1;
                random_element = 0;
                Nemetalli[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 2);
                // Level 2 opens element indices 0 and 1. Level 3 opens 0 to 2, level 4 opens 0 to
                // 3 and level 5 opens 0 to 4.
                random_element = Random.Range(0, 2);               
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }            
            }
        }
        
        else if (GlobalSetChemistry.Level == 3)
        {
            GlobalSetChemistry.Full_point_end = 16;
            GlobalSetChemistry.Error_level = 3;

            if (PanelText.Story == true && PanelText.dial == 25)
            {
                random_kategory = 0;
                random_element = 2;
                Metalli[random_element].SetActive(true);
            }
            else if (PanelText.Story == true && PanelText.dial == 27)
            {
                random_kategory = 1;
                random_element = 2;
                Nemetalli[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 2);
                random_element = Random.Range(0, 3);
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 4)
        {
            GlobalSetChemistry.Full_point_end = 18;
            GlobalSetChemistry.Error_level = 3;

            if (PanelText.Story == true && PanelText.dial == 34)
            {
                random_kategory = 0;
                random_element = 3;
                Metalli[random_element].SetActive(true);
            }
            else if (PanelText.Story == true && PanelText.dial == 40)
            {
                random_kategory = 1;
                random_element = 3;
                Nemetalli[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 2);
                random_element = Random.Range(0, 4);
                
                // The Beidg roll starts at level 4. It happens after the category and element are
                // chosen, and the element is shown in the same frame.
                Random_beidg_void();
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 5)
        {
            GlobalSetChemistry.Full_point_end = 20;
            GlobalSetChemistry.Error_level = 3;

            if (PanelText.Story == true && PanelText.dial == 46)
            {
                random_kategory = 0;
                random_element = 4;
                // The scripted level-5 steps set Halat_enable and the noHand sprite directly
                // instead of rolling, so the player meets this state at a known dial.
                Halat_enable = true;
                Metalli[random_element].GetComponent<Image>().sprite = Medved_noHand_metall[random_element];
                Metalli[random_element].SetActive(true);
            }
            else if (PanelText.Story == true && PanelText.dial == 50)
            {
                random_kategory = 1;
                random_element = 4;
                Halat_enable = true;
                Nemetalli[random_element].GetComponent<Image>().sprite = Medved_noHand_nemetall[random_element];
                Nemetalli[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 2);
                random_element = Random.Range(0, 5);
                
                Random_beidg_void();
                // Random_halat_void must come after the category and element draw, because it
                // writes the sprite of the chosen element. At level 8 and above it also performs
                // the Kolba roll.
                Random_halat_void();
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 6)
        {
            GlobalSetChemistry.Full_point_end = 22;
            GlobalSetChemistry.Error_level = 3;                      
                      
            // Level 6 has no scripted step, so every draw is random, with the same element range
            // as level 5.
            random_kategory = Random.Range(0, 2);
            random_element = Random.Range(0, 5);
            
            Random_beidg_void();
            Random_halat_void();
            
            if (random_kategory == 0)
            {
                Metalli[random_element].SetActive(true);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].SetActive(true);
            }
        }
                
        else if (GlobalSetChemistry.Level == 7)
        {
            GlobalSetChemistry.Full_point_end = 24;
            GlobalSetChemistry.Error_level = 3;

            if (PanelText.Story == true && PanelText.dial == 66)
            {
                random_kategory = 2;
                random_element = 0;
                Gallogeni[random_element].SetActive(true);
            }
            else
            {
                // Category 2 joins at level 7, but only Gallogeni[0] can appear there. Later
                // levels widen the Gallogeni range by one: Range(0, 2) at level 8, Range(0, 3) at
                // 9, Range(0, 4) at 10 and the full 0 to 4 from 11.
                random_kategory = Random.Range(0, 3);
                if (random_kategory == 2)
                {
                    random_element = 0;
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                   
                Random_beidg_void();
                Random_halat_void();
               
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 8)
        {
            GlobalSetChemistry.Full_point_end = 26;
            GlobalSetChemistry.Error_level = 3;
            

            if (PanelText.Story == true && PanelText.dial == 74)
            {
                random_kategory = 2;
                random_element = 1;
                // The scripted level-8 step sets only Kolba_enable. It leaves Kolba_folls as it
                // was, so whether a correct press is vetoed depends on the last roll.
                Kolba_enable = true;
                Gallogeni[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 3);
                if (random_kategory == 2)
                {
                    random_element = Random.Range(0, 2);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                        
                Random_beidg_void();
                Random_halat_void();
                        
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 9)
        {
            GlobalSetChemistry.Full_point_end = 28;
            GlobalSetChemistry.Error_level = 3;
            
            if (PanelText.Story == true && PanelText.dial == 82)
            {
                random_kategory = 2;
                random_element = 2;
                Mask_enable = true;
                Gallogeni[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 3);
                if (random_kategory == 2)
                {
                    random_element = Random.Range(0, 3);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                        
                Random_beidg_void();
                Random_halat_void();
                // The mask roll starts at level 9. It does not depend on Halat_enable.
                Random_mask_void();
                        
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 10)
        {
            GlobalSetChemistry.Full_point_end = 30;
            GlobalSetChemistry.Error_level = 3;
            
            if (PanelText.Story == true && PanelText.dial == 90)
            {
                random_kategory = 2;
                random_element = 3;
                Coffe_enable = true;
                Gallogeni[random_element].SetActive(true);
                // The scripted coffee step sets the "coffe" animator bool itself. On the random
                // path only the flag is set here, and Coffe_Enable drives the animator.
                Gallogeni[random_element].GetComponent<Animator>().SetBool("coffe", true);
            }
            else
            {
                random_kategory = Random.Range(0, 3);
                if (random_kategory == 2)
                {
                    random_element = Random.Range(0, 4);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                        
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                // Coffee is rolled only when no Kolba is active. Random_coffe_void also does
                // nothing while Halat_enable is set; in that case Random_halat_void has already
                // cleared Coffe_enable.
                if (Kolba_enable == false)
                {
                    Random_coffe_void();    
                }
                        
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 11)
        {
            GlobalSetChemistry.Full_point_end = 32;
            GlobalSetChemistry.Error_level = 3;
            
            if (PanelText.Story == true && PanelText.dial == 97)
            {
                random_kategory = 2;
                random_element = 4;
                Balloon_enable = true;
                Gallogeni[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 3);                
                random_element = Random.Range(0, 5);
                        
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                // The balloon roll needs both Kolba and coffee off, so each later hazard in this
                // chain is gated on the results of the rolls before it.
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
                        
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 12)
        {
            GlobalSetChemistry.Full_point_end = 34;
            GlobalSetChemistry.Error_level = 3;

            // Level 12 has no scripted step and draws from all three categories with the full 0 to
            // 4 range.
            random_kategory = Random.Range(0, 3);                
            random_element = Random.Range(0, 5);
                        
            Random_beidg_void();
            Random_halat_void();
            Random_mask_void();
                
            if (Kolba_enable == false)
            {
                Random_coffe_void();                
            }
                
            if (Kolba_enable == false && Coffe_enable == false)
            {
                Random_balloon_void();                
            }
                        
            if (random_kategory == 0)
            {
                Metalli[random_element].SetActive(true);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].SetActive(true);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].SetActive(true);
            }
        }
        
        else if (GlobalSetChemistry.Level == 13)
        {
            GlobalSetChemistry.Full_point_end = 36;
            // From level 13 the error limit rises to 5.
            GlobalSetChemistry.Error_level = 5;

            if (PanelText.Story == true && PanelText.dial == 113)
            {
                random_kategory = 3;
                random_element = 0;
                Gasi[random_element].SetActive(true);
            }
            else
            {
                // Category 3 joins at level 13 with Gasi[0] only. The Gasi range widens one index
                // per level until level 17 uses 0 to 4.
                random_kategory = Random.Range(0, 4);
                if (random_kategory == 3)
                {
                    random_element = 0;
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                   
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
               
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 14)
        {
            GlobalSetChemistry.Full_point_end = 38;
            GlobalSetChemistry.Error_level = 5;
            
            if (PanelText.Story == true && PanelText.dial == 119)
            {
                random_kategory = 3;
                random_element = 1;
                // The scripted level-14 step sets Stone_enable without changing the sprite.
                // Because of its `|| Stone_enable` term, the next Stone_void call that passes its
                // Halat check applies a stone sprite.
                Stone_enable = true;
                Gasi[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 4);
                if (random_kategory == 3)
                {
                    random_element = Random.Range(0, 2);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                   
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false && Balloon_enable == false)
                {
                    // Stone_void runs after Random_halat_void and replaces the Hand sprite just
                    // set, unless Halat_enable made it skip.
                    Stone_void();
                }
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 15)
        {
            GlobalSetChemistry.Full_point_end = 40;
            GlobalSetChemistry.Error_level = 5;

            if (PanelText.Story == true && PanelText.dial == 127)
            {
                random_kategory = 3;
                random_element = 2;
                Probirka_enable = true;
                Gasi[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 4);
                if (random_kategory == 3)
                {
                    random_element = Random.Range(0, 3);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                   
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false && Balloon_enable == false)
                {
                    Stone_void();
                }
                
                // The Probirka roll checks only coffee and balloon, so it can coincide with an
                // active Kolba or stone.
                if (Coffe_enable == false && Balloon_enable == false)
                {
                    Random_Probirka_void();                
                }
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 16)
        {
            GlobalSetChemistry.Full_point_end = 42;
            GlobalSetChemistry.Error_level = 5;
            
            if (PanelText.Story == true && PanelText.dial == 136)
            {
                random_kategory = 3;
                random_element = 3;
                Phone_enable = true;
                Gasi[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 4);
                if (random_kategory == 3)
                {
                    random_element = Random.Range(0, 4);
                }
                else
                {
                    random_element = Random.Range(0, 5);
                }
                   
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false && Balloon_enable == false)
                {
                    Stone_void();
                }
                
                if (Coffe_enable == false && Balloon_enable == false)
                {
                    Random_Probirka_void();                
                }
                
                if(Mask_enable == false)
                {
                    // The headphone roll starts at level 16 and is skipped while the mask is on.
                    Random_Headphone_void();                    
                }
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 17)
        {
            GlobalSetChemistry.Full_point_end = 44;
            GlobalSetChemistry.Error_level = 5;

            if (PanelText.Story == true && PanelText.dial == 146)
            {
                random_kategory = 3;
                random_element = 4;
                // The scripted level-17 step turns the clock on, so the running timers tick twice
                // as fast from their next tick.
                Clock_enable = true;
                Gasi[random_element].SetActive(true);
            }
            else
            {
                random_kategory = Random.Range(0, 4);
                random_element = Random.Range(0, 5);
                   
                Random_beidg_void();
                Random_halat_void();
                Random_mask_void();
                
                if (Kolba_enable == false)
                {
                    Random_coffe_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false)
                {
                    Random_balloon_void();                
                }
                
                if (Kolba_enable == false && Coffe_enable == false && Balloon_enable == false)
                {
                    Stone_void();
                }
                
                if (Coffe_enable == false && Balloon_enable == false)
                {
                    Random_Probirka_void();                
                }
                
                if(Mask_enable == false)
                {
                    Random_Headphone_void();                    
                }
                
                // From level 17 the clock is rolled on every draw without any gate, which can
                // switch the timer speed on or off between elements.
                Random_clock_void();
                
                if (random_kategory == 0)
                {
                    Metalli[random_element].SetActive(true);
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].SetActive(true);
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].SetActive(true);
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].SetActive(true);
                }
            }
        }
        
        else if (GlobalSetChemistry.Level == 18)
        {
            GlobalSetChemistry.Full_point_end = 46;
            GlobalSetChemistry.Error_level = 5;
            
            // Level 18 has no scripted step and uses the full level-17 hazard chain on every draw.
            random_kategory = Random.Range(0, 4);
            random_element = Random.Range(0, 5);
                   
            Random_beidg_void();
            Random_halat_void();
            Random_mask_void();
                
            if (Kolba_enable == false)
            {
                Random_coffe_void();                
            }
                
            if (Kolba_enable == false && Coffe_enable == false)
            {
                Random_balloon_void();                
            }
                
            if (Kolba_enable == false && Coffe_enable == false && Balloon_enable == false)
            {
                Stone_void();
            }
                
            if (Coffe_enable == false && Balloon_enable == false)
            {
                Random_Probirka_void();                
            }
                
            if(Mask_enable == false)
            {
                Random_Headphone_void();                    
            }
                
            Random_clock_void();
                
            if (random_kategory == 0)
            {
                Metalli[random_element].SetActive(true);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].SetActive(true);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].SetActive(true);
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Handler for category 0. Stone_def and then Halat_destr run first, so any stone sprite is
    /// removed and the sprite matching Halat_enable is shown as the answer animates. An answer
    /// counts as correct only for category 0 with Beidg_folls, Kolba_folls and Coffe_enable all
    /// false; any of those flags turns a right category into an error.
    /// </summary>
    public void Metallograd_button()
    {
        Stone_def();
        Halat_destr();
        
        if (random_kategory == 0 && Beidg_folls == false && Kolba_folls == false && Coffe_enable == false)
        {
            GlobalSetChemistry.Full_point_progress += 1;
            // Moves the marker right by End_polosa_float / Full_point_end and resets its y and z
            // to 0. At level 2 that is 750 / 14, about 53.6 units per correct answer.
            End_polosa2.GetComponent<Transform>().localPosition = new Vector3(End_polosa2.GetComponent<Transform>().localPosition.x + End_polosa_float / GlobalSetChemistry.Full_point_end, 0, 0);
            End_polosa.fillAmount = GlobalSetChemistry.Full_point_progress / GlobalSetChemistry.Full_point_end;
            // Factor is the streak of correct answers. The first three earn 10 each, the 4th and
            // 5th earn 20, the 6th to 10th earn 40 and later ones earn 80; value 5 is caught by
            // the second branch, so the third branch effectively covers 6 to 10. Eleven in a row
            // give 3×10 + 2×20 + 5×40 + 80 = 350.
            GlobalSetChemistry.Factor += 1;
            
            if (GlobalSetChemistry.Factor == 1 || GlobalSetChemistry.Factor == 2 || GlobalSetChemistry.Factor == 3)
            {
                GlobalSetChemistry.Score += 10;
            }
            else if (GlobalSetChemistry.Factor == 4 || GlobalSetChemistry.Factor == 5)
            {
                GlobalSetChemistry.Score += 20;
            }
            else if (GlobalSetChemistry.Factor >= 5 && GlobalSetChemistry.Factor <= 10)
            {
                GlobalSetChemistry.Score += 40;
            }
            else if (GlobalSetChemistry.Factor > 10)
            {
                GlobalSetChemistry.Score += 80;
            }

            
            // The UI animator's "factor" value changes only at streaks of 4, 6 and 11, where the
            // points per answer step up.
            if (GlobalSetChemistry.Factor == 4)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 1);
            }
            else if (GlobalSetChemistry.Factor == 6)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 2);
            }
            else if (GlobalSetChemistry.Factor == 11)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 3);
            }
            
            Score_info.GetComponent<Text>().text = "" + GlobalSetChemistry.Score;
            // Value 1 tells the element's animator which button was pressed.
            Metalli[random_element].GetComponent<Animator>().SetInteger("kategory", 1);
            Molodez.GetComponent<AudioSource>().Play();
            StartCoroutine(Delet_pers_IE());
        }
        else 
        {
            // A wrong answer adds one error, redraws the error bar and resets the streak to 0, so
            // the next correct answer earns 10 again.
            GlobalSetChemistry.Error_user += 1;
            Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
            GlobalSetChemistry.Factor = 0;
            
            // The element still animates with value 1, the pressed button, whichever array
            // actually holds it.
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Animator>().SetInteger("kategory", 1);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Animator>().SetInteger("kategory", 1);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Animator>().SetInteger("kategory", 1);
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Animator>().SetInteger("kategory", 1);                
            }
            
            Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
            // Both branches hand off to Delet_pers_IE, which decides between fail, win and the
            // next draw.
            StartCoroutine(Delet_pers_IE());
        }
    }

    /// <summary>
    /// Handler for category 1, with the same sprite reset, the same veto flags and the same scoring
    /// steps as Metallograd_button. It sends value 2 to the element's animator.
    /// </summary>
    public void Nemetally_button()
    {
        Stone_def();
        Halat_destr();
        
        if (random_kategory == 1 && Beidg_folls == false && Kolba_folls == false && Coffe_enable == false)
        {
            // Progress, marker, streak and score are updated in the same order as for category 0,
            // so both bars stay consistent with Full_point_progress.
            GlobalSetChemistry.Full_point_progress += 1;
            End_polosa2.GetComponent<Transform>().localPosition = new Vector3(End_polosa2.GetComponent<Transform>().localPosition.x + End_polosa_float / GlobalSetChemistry.Full_point_end, 0, 0);
            End_polosa.fillAmount = GlobalSetChemistry.Full_point_progress / GlobalSetChemistry.Full_point_end;
            GlobalSetChemistry.Factor += 1;
            
            if (GlobalSetChemistry.Factor == 1 || GlobalSetChemistry.Factor == 2 || GlobalSetChemistry.Factor == 3)
            {
                GlobalSetChemistry.Score += 10;
            }
            else if (GlobalSetChemistry.Factor == 4 || GlobalSetChemistry.Factor == 5)
            {
                GlobalSetChemistry.Score += 20;
            }
            else if (GlobalSetChemistry.Factor >= 5 && GlobalSetChemistry.Factor <= 10)
            {
                GlobalSetChemistry.Score += 40;
            }
            else if (GlobalSetChemistry.Factor > 10)
            {
                GlobalSetChemistry.Score += 80;
            }

            
            if (GlobalSetChemistry.Factor == 4)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 1);
            }
            else if (GlobalSetChemistry.Factor == 6)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 2);
            }
            else if (GlobalSetChemistry.Factor == 11)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 3);
            }

            Score_info.GetComponent<Text>().text = "" + GlobalSetChemistry.Score;
            // Value 2 identifies this button to the element's animator.
            Nemetalli[random_element].GetComponent<Animator>().SetInteger("kategory", 2);
            Molodez.GetComponent<AudioSource>().Play();
            StartCoroutine(Delet_pers_IE());
        }
        else 
        {
            // Counts the error and resets the streak before the error animation fires.
            GlobalSetChemistry.Error_user += 1;
            Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
            GlobalSetChemistry.Factor = 0;
            
            Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
            
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Animator>().SetInteger("kategory", 2);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Animator>().SetInteger("kategory", 2);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Animator>().SetInteger("kategory", 2);
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Animator>().SetInteger("kategory", 2);
            }
            
            StartCoroutine(Delet_pers_IE());
        }
    }

    /// <summary>
    /// Handler for category 2. It follows the same rules and sends value 3 to the element's
    /// animator.
    /// </summary>
    public void Tumani_button()
    {
        Stone_def();
        Halat_destr();
        
        // Category 2 only occurs from level 7, so at lower levels every press of this handler
        // lands in the error branch.
        if (random_kategory == 2 && Beidg_folls == false && Kolba_folls == false && Coffe_enable == false)
        {
            GlobalSetChemistry.Full_point_progress += 1;
            End_polosa2.GetComponent<Transform>().localPosition = new Vector3(End_polosa2.GetComponent<Transform>().localPosition.x + End_polosa_float / GlobalSetChemistry.Full_point_end, 0, 0);
            End_polosa.fillAmount = GlobalSetChemistry.Full_point_progress / GlobalSetChemistry.Full_point_end;
            GlobalSetChemistry.Factor += 1;
            
            if (GlobalSetChemistry.Factor == 1 || GlobalSetChemistry.Factor == 2 || GlobalSetChemistry.Factor == 3)
            {
                GlobalSetChemistry.Score += 10;
            }
            else if (GlobalSetChemistry.Factor == 4 || GlobalSetChemistry.Factor == 5)
            {
                GlobalSetChemistry.Score += 20;
            }
            else if (GlobalSetChemistry.Factor >= 5 && GlobalSetChemistry.Factor <= 10)
            {
                GlobalSetChemistry.Score += 40;
            }
            else if (GlobalSetChemistry.Factor > 10)
            {
                GlobalSetChemistry.Score += 80;
            }

            
            if (GlobalSetChemistry.Factor == 4)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 1);
            }
            else if (GlobalSetChemistry.Factor == 6)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 2);
            }
            else if (GlobalSetChemistry.Factor == 11)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 3);
            }

            Score_info.GetComponent<Text>().text = "" + GlobalSetChemistry.Score;
            // Value 3 identifies this button.
            Gallogeni[random_element].GetComponent<Animator>().SetInteger("kategory", 3);
            Molodez.GetComponent<AudioSource>().Play();
            StartCoroutine(Delet_pers_IE());
        }
        else 
        {
            // Counts an error and resets the streak, as in the other handlers.
            GlobalSetChemistry.Error_user += 1;
            Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
            GlobalSetChemistry.Factor = 0;

            Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
            
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Animator>().SetInteger("kategory", 3);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Animator>().SetInteger("kategory", 3);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Animator>().SetInteger("kategory", 3);
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Animator>().SetInteger("kategory", 3);
            }
            
            StartCoroutine(Delet_pers_IE());
        }
    }

    /// <summary>
    /// Handler for category 3, sending value 4 to the element's animator. Category 3 is drawn only
    /// from level 13.
    /// </summary>
    public void Nebesa_button()
    {
        Stone_def();
        Halat_destr();
        
        // Any of the three veto flags still turns a correct category into an error here.
        if (random_kategory == 3 && Beidg_folls == false && Kolba_folls == false && Coffe_enable == false)
        {
            GlobalSetChemistry.Full_point_progress += 1;
            End_polosa2.GetComponent<Transform>().localPosition = new Vector3(End_polosa2.GetComponent<Transform>().localPosition.x + End_polosa_float / GlobalSetChemistry.Full_point_end, 0, 0);
            End_polosa.fillAmount = GlobalSetChemistry.Full_point_progress / GlobalSetChemistry.Full_point_end;
            GlobalSetChemistry.Factor += 1;
            
            if (GlobalSetChemistry.Factor == 1 || GlobalSetChemistry.Factor == 2 || GlobalSetChemistry.Factor == 3)
            {
                GlobalSetChemistry.Score += 10;
            }
            else if (GlobalSetChemistry.Factor == 4 || GlobalSetChemistry.Factor == 5)
            {
                GlobalSetChemistry.Score += 20;
            }
            else if (GlobalSetChemistry.Factor >= 5 && GlobalSetChemistry.Factor <= 10)
            {
                GlobalSetChemistry.Score += 40;
            }
            else if (GlobalSetChemistry.Factor > 10)
            {
                GlobalSetChemistry.Score += 80;
            }
            
            
            if (GlobalSetChemistry.Factor == 4)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 1);
            }
            else if (GlobalSetChemistry.Factor == 6)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 2);
            }
            else if (GlobalSetChemistry.Factor == 11)
            {
                UIGame.GetComponent<Animator>().SetInteger("factor", 3);
            }
            
            Score_info.GetComponent<Text>().text = "" + GlobalSetChemistry.Score;
            // Value 4 identifies this button.
            Gasi[random_element].GetComponent<Animator>().SetInteger("kategory", 4);
            Molodez.GetComponent<AudioSource>().Play();
            StartCoroutine(Delet_pers_IE());
        }
        else 
        {
            // Counts an error and resets the streak, as in the other handlers.
            GlobalSetChemistry.Error_user += 1;
            Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
            GlobalSetChemistry.Factor = 0;
            
            Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
            
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Animator>().SetInteger("kategory", 4);
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Animator>().SetInteger("kategory", 4);
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Animator>().SetInteger("kategory", 4);
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Animator>().SetInteger("kategory", 4);
            }
            
            StartCoroutine(Delet_pers_IE());
        }
    }

    /// <summary>
    /// Waits half a second so the element's "kategory" animation can play, then restores the Hand
    /// sprite and hides the element. The end checks run in a fixed order: the error limit first,
    /// then the goal, then a new draw.
    /// </summary>
    IEnumerator Delet_pers_IE()
    {
        yield return new WaitForSeconds(0.5f);
        // Resetting to the Hand sprite before hiding means a reused element object starts from its
        // default look.
        Halat_def();
        
        if (random_kategory == 0)
        {
            Metalli[random_element].SetActive(false);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].SetActive(false);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].SetActive(false);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].SetActive(false);
        }

        // The error limit is checked before the goal. Both checks use equality, so they fire on
        // the exact answer that brings a counter to its limit.
        if (GlobalSetChemistry.Error_user == GlobalSetChemistry.Error_level)
        {
            Fail_game();
        }

        else if (GlobalSetChemistry.Full_point_progress == GlobalSetChemistry.Full_point_end)
        {
            // Marks the win and opens the win menu. WIN_menu_open sets WIN_bool, which stops the
            // timers and skips Fail_game.
            Pobeda = true;
            WIN_menu_open();
        }
        else if (PanelText.Story == false && loss == false)
        {
            Start_sorter();
        }
        
        // In story mode only, PanelText.Probel is called after removal for these dial values; any
        // other dial value leaves PanelText untouched here.
        if (PanelText.Story == true && PanelText.dial == 6)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 7)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 13)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 15)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 26)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 28)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 39)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 41)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 49)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 51)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 70)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 77)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 86)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 92)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 100)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 114)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 122)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 131)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 140)
        {
            PanelText.Probel();
        }
        else if (PanelText.Story == true && PanelText.dial == 149)
        {
            PanelText.Probel();
        }        

        StopCoroutine(Delet_pers_IE());
    }

    /// <summary>
    /// Sets WIN_bool first, so the timer coroutines stop at their next tick. The menu then shows
    /// progress such as 14/14, errors such as 1/3, elapsed time as Time2 / Time_Over, and the
    /// score.
    /// </summary>
    public void WIN_menu_open()
    {
        WIN_bool = true;
        Win_menu.SetActive(true);
        Element_menu.GetComponent<Text>().text = "" + GlobalSetChemistry.Full_point_progress + "/" + GlobalSetChemistry.Full_point_end;
        Fault_menu.GetComponent<Text>().text = "" + GlobalSetChemistry.Error_user + "/" + GlobalSetChemistry.Error_level;
        Time_menu.GetComponent<Text>().text = "" + Time2 + "/" + Time_Over;
        Score_menu.GetComponent<Text>().text = "" + GlobalSetChemistry.Score;
        // Writes the score under the key Score_Level followed by the level number, for levels 1 to
        // 30. Each win overwrites the stored value, and a level above 30 stores nothing.
        if (GlobalSetChemistry.Level == 1)
        {
            PlayerPrefs.SetFloat("Score_Level1", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 2)
        {
            PlayerPrefs.SetFloat("Score_Level2", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 3)
        {
            PlayerPrefs.SetFloat("Score_Level3", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 4)
        {
            PlayerPrefs.SetFloat("Score_Level4", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 5)
        {
            PlayerPrefs.SetFloat("Score_Level5", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 6)
        {
            PlayerPrefs.SetFloat("Score_Level6", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 7)
        {
            PlayerPrefs.SetFloat("Score_Level7", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 8)
        {
            PlayerPrefs.SetFloat("Score_Level8", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 9)
        {
            PlayerPrefs.SetFloat("Score_Level9", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 10)
        {
            PlayerPrefs.SetFloat("Score_Level10", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 11)
        {
            PlayerPrefs.SetFloat("Score_Level11", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 12)
        {
            PlayerPrefs.SetFloat("Score_Level12", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 13)
        {
            PlayerPrefs.SetFloat("Score_Level13", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 14)
        {
            PlayerPrefs.SetFloat("Score_Level14", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 15)
        {
            PlayerPrefs.SetFloat("Score_Level15", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 16)
        {
            PlayerPrefs.SetFloat("Score_Level16", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 17)
        {
            PlayerPrefs.SetFloat("Score_Level17", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 18)
        {
            PlayerPrefs.SetFloat("Score_Level18", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 19)
        {
            PlayerPrefs.SetFloat("Score_Level19", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 20)
        {
            PlayerPrefs.SetFloat("Score_Level20", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 21)
        {
            PlayerPrefs.SetFloat("Score_Level21", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 22)
        {
            PlayerPrefs.SetFloat("Score_Level22", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 23)
        {
            PlayerPrefs.SetFloat("Score_Level23", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 24)
        {
            PlayerPrefs.SetFloat("Score_Level24", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 25)
        {
            PlayerPrefs.SetFloat("Score_Level25", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 26)
        {
            PlayerPrefs.SetFloat("Score_Level26", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 27)
        {
            PlayerPrefs.SetFloat("Score_Level27", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 28)
        {
            PlayerPrefs.SetFloat("Score_Level28", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 29)
        {
            PlayerPrefs.SetFloat("Score_Level29", GlobalSetChemistry.Score);
        }
        else if (GlobalSetChemistry.Level == 30)
        {
            PlayerPrefs.SetFloat("Score_Level30", GlobalSetChemistry.Score);
        }
        
        // Level 1 hides both the fault row and the time row. Level 2 has an error limit but no
        // Time_start branch, so only the time row is hidden there.
        if (GlobalSetChemistry.Level == 1)
        {
            Fault_GO.SetActive(false);
            Time_GO.SetActive(false);
        }
        else if (GlobalSetChemistry.Level == 2)
        {
            Fault_GO.SetActive(true);
            Time_GO.SetActive(false);
        }
        else
        {
            Fault_GO.SetActive(true);
            Time_GO.SetActive(true);
        }
    }

    /// <summary>
    /// Sets loss before anything else, so Delet_pers_IE and the timer coroutines see it on their
    /// next step. The current element is then hidden and the loss menu shows progress and errors
    /// only.
    /// </summary>
    public void Fail_game()
    {
        loss = true;        
        if (random_kategory == 0)
        {
            Metalli[random_element].SetActive(false);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].SetActive(false);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].SetActive(false);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].SetActive(false);
        }
        
        Fail_bool = true;        
        Loss_menu.SetActive(true);
        Element_loss.GetComponent<Text>().text = "" + GlobalSetChemistry.Full_point_progress + "/" + GlobalSetChemistry.Full_point_end;
        Fault_loss.GetComponent<Text>().text = "" + GlobalSetChemistry.Error_user + "/" + GlobalSetChemistry.Error_level;
    }

    /// <summary>
    /// Range(0, 5) yields 0 to 4, so a roll of 4 is a one-in-five chance. Both flags are rewritten
    /// on every call, so a previous Beidg result never carries into the next draw.
    /// </summary>
    public void Random_beidg_void()
    {
        Random_beidg_int = Random.Range(0, 5);
        if (Random_beidg_int == 4)
        {
            Random_Baidg = true;
            Beidg_folls = true;
        }
        else
        {
            Random_Baidg = false;
            Beidg_folls = false;
        }
    }
    
    /// <summary>
    /// A one-in-five roll. A hit sets Halat_enable, clears Coffe_enable, Kolba_enable and
    /// Kolba_folls, and shows the noHand sprite. A miss shows the Hand sprite and, from level 8,
    /// rolls Kolba.
    /// </summary>
    public void Random_halat_void()
    {
        Halat = Random.Range(0, 5);
        if (Halat == 4)
        {
            // Clearing these here matters because the Kolba and coffee rolls skip themselves while
            // Halat_enable is set, so they would otherwise keep values from an earlier draw.
            Coffe_enable = false;
            Kolba_enable = false;
            Kolba_folls = false;
            Halat_enable = true;
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Image>().sprite = Medved_noHand_metall[random_element];
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Image>().sprite = Medved_noHand_nemetall[random_element];
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Image>().sprite = Medved_noHand_gallogen[random_element];
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Image>().sprite = Medved_noHand_gasi[random_element];
            }
        }
        else
        {
            Halat_enable = false;
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_element];
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_element];
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_element];
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_element];
            }
            
            // In this branch Halat_enable has just been set to false, so Random_kolba_void's own
            // check always passes.
            if (GlobalSetChemistry.Level >= 8)
            {
                Random_kolba_void();   
            }
        }
    }

    /// <summary>
    /// Restores the current element's Hand sprite. Delet_pers_IE calls it just before hiding the
    /// element.
    /// </summary>
    public void Halat_def()
    {
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_element];
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_element];
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_element];
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_element];
        }
    }

    /// <summary>
    /// Called at button time, after Stone_def. It shows the noHand or Hand sprite according to
    /// Halat_enable, so the sprite at answer time reflects the draw's Halat result.
    /// </summary>
    public void Halat_destr()
    {
        if (Halat_enable == true)
        {
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Image>().sprite = Medved_noHand_metall[random_element];
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Image>().sprite = Medved_noHand_nemetall[random_element];
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Image>().sprite = Medved_noHand_gallogen[random_element];
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Image>().sprite = Medved_noHand_gasi[random_element];
            }
        }
        else
        {
            if (random_kategory == 0)
            {
                Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_element];
            }
            else if (random_kategory == 1)
            {
                Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_element];
            }
            else if (random_kategory == 2)
            {
                Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_element];
            }
            else if (random_kategory == 3)
            {
                Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_element];
            }
        }
    }

    /// <summary>
    /// Counts an error exactly as a wrong button does: one more error, a redrawn bar, the streak
    /// reset and the "Uron" trigger. It then schedules removal, so the round continues through
    /// Delet_pers_IE.
    /// </summary>
    public void Kolba_fail()
    {
        GlobalSetChemistry.Error_user += 1;
        Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
        GlobalSetChemistry.Factor = 0;
        Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
        StartCoroutine(Delet_pers_IE());
    }

    /// <summary>
    /// A one-in-five roll that sets Kolba_enable and Kolba_folls together. While Halat_enable is
    /// set the method does nothing, so both flags keep their previous values.
    /// </summary>
    public void Random_kolba_void()
    {
        if (Halat_enable == false)
        {
            Kolba = Random.Range(0, 5);
        
            if (Kolba == 4)
            {
                Kolba_enable = true;
                Kolba_folls = true;
            }
            else
            {
                Kolba_enable = false;
                Kolba_folls = false;
            }
        }
    }

    /// <summary>
    /// The same roll as Random_kolba_void. On a hit it also calls Kolba_art on the current element,
    /// which must carry an Artefact component; on a miss from level 10 on it goes on to roll
    /// coffee.
    /// </summary>
    public void Random_kolba_2()
    {
        if (Halat_enable == false)
        {
            Kolba = Random.Range(0, 5);
        
            if (Kolba == 4)
            {
                Kolba_enable = true;
                Kolba_folls = true;
                if (random_kategory == 0)
                {
                    Metalli[random_element].GetComponent<Artefact>().Kolba_art();
                }
                else if (random_kategory == 1)
                {
                    Nemetalli[random_element].GetComponent<Artefact>().Kolba_art();
                }
                else if (random_kategory == 2)
                {
                    Gallogeni[random_element].GetComponent<Artefact>().Kolba_art();
                }
                else if (random_kategory == 3)
                {
                    Gasi[random_element].GetComponent<Artefact>().Kolba_art();
                }
            }
            else
            {
                Kolba_enable = false;
                Kolba_folls = false;
                
                if (GlobalSetChemistry.Level >= 10)
                {
                    Random_coffe_void();   
                }
            }
        }
    }
    
    /// <summary>
    /// A one-in-five roll. It runs regardless of Halat_enable and always rewrites Mask_enable.
    /// </summary>
    public void Random_mask_void()
    {
        Mask = Random.Range(0, 5);
        
        if (Mask == 4)
        {
            Mask_enable = true;
        }
        else
        {
            Mask_enable = false;
        }
    }

    /// <summary>
    /// A one-in-five roll that is skipped while Halat_enable is set. A hit makes every button press
    /// an error until Coffe_end runs.
    /// </summary>
    public void Random_coffe_void()
    {
        if (Halat_enable == false)
        {
            Coffe = Random.Range(0, 5);
        
            if (Coffe == 4)
            {
                Coffe_enable = true;
            }
            else
            {
                Coffe_enable = false;
            }
        }
    }

    /// <summary>
    /// Turns on the "coffe" animator bool of the current element. It does not touch Coffe_enable.
    /// </summary>
    public void Coffe_Enable()
    {
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Animator>().SetBool("coffe", true);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("coffe", true);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("coffe", true);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("coffe", true);
        }
    }

    /// <summary>
    /// Clears Coffe_enable and the animator bool, so from then on a correct press can score again.
    /// </summary>
    public void Coffe_end()
    {
        Coffe_enable = false;
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Animator>().SetBool("coffe", false);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("coffe", false);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("coffe", false);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("coffe", false);
        }
    }
    
    /// <summary>
    /// A one-in-five roll that is skipped while Halat_enable is set.
    /// </summary>
    public void Random_balloon_void()
    {
        if (Halat_enable == false)
        {
            Balloon = Random.Range(0, 5);
        
            if (Balloon == 4)
            {
                Balloon_enable = true;
            }
            else
            {
                Balloon_enable = false;
            }
        }
    }

    /// <summary>
    /// There is no category-0 branch, so for a Metalli element this method changes no animator.
    /// </summary>
    public void Balloon_Enable()
    {
        if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("balloon", true);           
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("balloon", true);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("balloon", true);
        }
    }

    /// <summary>
    /// Clears Balloon_enable for every category but turns off the animator bool only for categories
    /// 1 to 3, as Balloon_Enable does.
    /// </summary>
    public void Balloon_end()
    {
        Balloon_enable = false;
        if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("balloon", false);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("balloon", false);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("balloon", false);
        }
    }

    /// <summary>
    /// Counts an error and schedules removal in the same way as Kolba_fail.
    /// </summary>
    public void Balloon_fail()
    {
        GlobalSetChemistry.Error_user += 1;
        Error_image.fillAmount = GlobalSetChemistry.Error_user / GlobalSetChemistry.Error_level;
        GlobalSetChemistry.Factor = 0;
        Error_animatoin.GetComponent<Animator>().SetTrigger("Uron");
        StartCoroutine(Delet_pers_IE());
    }

    /// <summary>
    /// Replaces the current element's sprite with one drawn from any category and index 0 to 4,
    /// while random_kategory stays unchanged. The button that scores is still decided by the real
    /// category. For example, with Nemetalli[2] on screen, random_stone_kategory 3 and
    /// random_stone_element 0, the element shows Medved_Hand_gasi[0] but category 1 still scores.
    /// The draw can also land on the element's own sprite.
    /// </summary>
    public void Stone_void()
    {
        if (Halat_enable == false)
        {
            Stone = Random.Range(0, 5);
        
            // With the `|| Stone_enable` term, once the flag is true each later call that passes
            // the Halat check applies a new sprite and leaves the flag true.
            if (Stone == 4 || Stone_enable == true)
            {
                Stone_enable = true;

                // Range(0, 4) gives the four categories and Range(0, 5) indices 0 to 4, so every
                // Medved_Hand array needs at least five sprites.
                random_stone_kategory = Random.Range(0, 4);
                random_stone_element = Random.Range(0, 5);

                if (random_kategory == 0)
                {
                    if (random_stone_kategory == 0)
                    {
                        Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_stone_element];
                    }
                    else if (random_stone_kategory == 1)
                    {
                        Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_stone_element];
                    }
                    else if (random_stone_kategory == 2)
                    {
                        Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_stone_element];
                    }
                    else if (random_stone_kategory == 3)
                    {
                        Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_stone_element];
                    }
                }
                else if (random_kategory == 1)
                {
                    if (random_stone_kategory == 0)
                    {
                        Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_stone_element];
                    }
                    else if (random_stone_kategory == 1)
                    {
                        Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_stone_element];
                    }
                    else if (random_stone_kategory == 2)
                    {
                        Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_stone_element];
                    }
                    else if (random_stone_kategory == 3)
                    {
                        Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_stone_element];
                    }
                }
                else if (random_kategory == 2)
                {
                    if (random_stone_kategory == 0)
                    {
                        Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_stone_element];
                    }
                    else if (random_stone_kategory == 1)
                    {
                        Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_stone_element];
                    }
                    else if (random_stone_kategory == 2)
                    {
                        Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_stone_element];
                    }
                    else if (random_stone_kategory == 3)
                    {
                        Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_stone_element];
                    }
                }
                else if (random_kategory == 3)
                {
                    if (random_stone_kategory == 0)
                    {
                        Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_stone_element];
                    }
                    else if (random_stone_kategory == 1)
                    {
                        Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_stone_element];
                    }
                    else if (random_stone_kategory == 2)
                    {
                        Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_stone_element];
                    }
                    else if (random_stone_kategory == 3)
                    {
                        Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_stone_element];
                    }
                }
            }
            else
            {
                Stone_enable = false;
            }
        }
    }

    /// <summary>
    /// Restores the element's own Hand sprite. Each button handler calls it first, so the real
    /// element is shown while the answer animates.
    /// </summary>
    public void Stone_def()
    {
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Image>().sprite = Medved_Hand_metall[random_element];
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Image>().sprite = Medved_Hand_nemetall[random_element];
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Image>().sprite = Medved_Hand_gallogen[random_element];
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Image>().sprite = Medved_Hand_gasi[random_element];
        }
    }

    /// <summary>
    /// A one-in-five roll with no Halat check.
    /// </summary>
    public void Random_Probirka_void()
    {
        Probirka = Random.Range(0, 5);
        
        if (Probirka == 4)
        {
            Probirka_enable = true;
        }
        else
        {
            Probirka_enable = false;
        }
    }

    /// <summary>
    /// Disables only the Button components of the four choice objects. The objects stay visible but
    /// ignore clicks until Probirka_unblok runs.
    /// </summary>
    public void Probirka_blok()
    {
        Metallograd.GetComponent<Button>().enabled = false;
        Les.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
    }

    public void Probirka_unblok()
    {
        Metallograd.GetComponent<Button>().enabled = true;
        Les.GetComponent<Button>().enabled = true;
        Tumani.GetComponent<Button>().enabled = true;
        Nebesa.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// A one-in-five roll with no Halat check.
    /// </summary>
    public void Random_Headphone_void()
    {
        Phone = Random.Range(0, 5);
        
        if (Phone == 4)
        {
            Phone_enable = true;
        }
        else
        {
            Phone_enable = false;
        }
    }

    /// <summary>
    /// Sets the "phone" animator bool on the current element and disables the four choice buttons
    /// in the same call.
    /// </summary>
    public void Headphone_blok()
    {
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Animator>().SetBool("phone", true);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("phone", true);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("phone", true);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("phone", true);
        }
        
        Metallograd.GetComponent<Button>().enabled = false;
        Les.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
    }

    /// <summary>
    /// Always clears the "phone" animator bool.
    /// </summary>
    public void Headphone_unblok()
    {
        if (random_kategory == 0)
        {
            Metalli[random_element].GetComponent<Animator>().SetBool("phone", false);
        }
        else if (random_kategory == 1)
        {
            Nemetalli[random_element].GetComponent<Animator>().SetBool("phone", false);
        }
        else if (random_kategory == 2)
        {
            Gallogeni[random_element].GetComponent<Animator>().SetBool("phone", false);
        }
        else if (random_kategory == 3)
        {
            Gasi[random_element].GetComponent<Animator>().SetBool("phone", false);
        }

        // Re-enables the choice buttons only outside story mode; in story mode they stay disabled
        // after this call.
        if (PanelText.Story == false)
        {
            Metallograd.GetComponent<Button>().enabled = true;
            Les.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// A one-in-five roll. Its result sets the tick rate of both timer coroutines.
    /// </summary>
    public void Random_clock_void()
    {
        Clock = Random.Range(0, 5);
        
        if (Clock == 4)
        {
            Clock_enable = true;
        }
        else
        {
            Clock_enable = false;
        }
    }

    /// <summary>
    /// Increments Level before dispatching, so each branch names the new level. Levels 2 to 18
    /// start through the matching PanelText method, and any other value goes to Main_menu. The win
    /// menu and the WIN_bool and loss flags are cleared afterwards in every case.
    /// </summary>
    public void Next_level_button()
    {
        GlobalSetChemistry.Level += 1;
        
        if (GlobalSetChemistry.Level == 2)
        {
            PanelText.Start_level2();
        }
        else if (GlobalSetChemistry.Level == 3)
        {
            PanelText.Start_Level3();
        }
        else if (GlobalSetChemistry.Level == 4)
        {
            PanelText.Start_Level4();
        }
        else if (GlobalSetChemistry.Level == 5)
        {
            PanelText.Start_Level5();
        }
        else if (GlobalSetChemistry.Level == 6)
        {
            PanelText.Start_Level6();
        }
        else if (GlobalSetChemistry.Level == 7)
        {
            PanelText.Start_Level7();
        }
        else if (GlobalSetChemistry.Level == 8)
        {
            PanelText.Start_Level8();
        }
        else if (GlobalSetChemistry.Level == 9)
        {
            PanelText.Start_Level9();
        }
        else if (GlobalSetChemistry.Level == 10)
        {
            PanelText.Start_Level10();
        }
        else if (GlobalSetChemistry.Level == 11)
        {
            PanelText.Start_Level11();
        }
        else if (GlobalSetChemistry.Level == 12)
        {
            PanelText.Start_Level12();
        }
        else if (GlobalSetChemistry.Level == 13)
        {
            PanelText.Start_Level13();
        }
        else if (GlobalSetChemistry.Level == 14)
        {
            PanelText.Start_Level14();
        }
        else if (GlobalSetChemistry.Level == 15)
        {
            PanelText.Start_Level15();
        }
        else if (GlobalSetChemistry.Level == 16)
        {
            PanelText.Start_Level16();
        }
        else if (GlobalSetChemistry.Level == 17)
        {
            PanelText.Start_Level17();
        }
        else if (GlobalSetChemistry.Level == 18)
        {
            PanelText.Start_Level18();
        }
        else
        {
            Main_menu();
        }
        
        Win_menu.SetActive(false);
        WIN_bool = false;
        loss = false;
    }
    
    /// <summary>
    /// Leaves Level unchanged and hands the restart to PanelText.Replay. Clearing loss and WIN_bool
    /// lets timers and new draws run again.
    /// </summary>
    public void Replay_button()
    {
        loss = false;
        PanelText.Replay();
        Win_menu.SetActive(false);
        Loss_menu.SetActive(false);
        WIN_bool = false;
    }

    /// <summary>
    /// Clears both menus and both round flags before swapping Sorter_GO for Menu_Global.
    /// </summary>
    public void Main_menu()
    {
        Win_menu.SetActive(false);
        Loss_menu.SetActive(false);
        WIN_bool = false;
        loss = false;
        Menu_Global.SetActive(true);
        Sorter_GO.SetActive(false);
    }

    /// <summary>
    /// Clears the menus and round flags when the object is disabled, so the next OnEnable starts
    /// without a leftover win or loss state.
    /// </summary>
    void OnDisable()
    {
        Win_menu.SetActive(false);
        Loss_menu.SetActive(false);
        WIN_bool = false;
        loss = false;
    }

    /// <summary>
    /// Polls the static Intro_bool each frame. Intro_destr clears the flag, so each set leads to
    /// one call.
    /// </summary>
    public void Update()
    {
        if(Intro_bool == true)
        {
            Intro_destr();
        }
    }
    
    /// <summary>
    /// After three seconds, shows Medved_Hand_metall[0] on Gasi[1], the element fixed by the
    /// level-14 scripted step, and sets Stone_edic's "educ" to 1.
    /// </summary>
    IEnumerator Stone_edic_IE()
    {
        yield return new WaitForSeconds(3);
        Gasi[1].GetComponent<Image>().sprite = Medved_Hand_metall[0];
        Stone_edic.GetComponent<Animator>().SetInteger("educ", 1);
        StopCoroutine(Stone_edic_IE());
    }
    
    /// <summary>
    /// After three seconds, gives Gasi[1] its own sprite Medved_Hand_gasi[1] back and sets "educ"
    /// to 1, the same value Stone_edic_IE uses.
    /// </summary>
    IEnumerator Stone_edic_def_IE()
    {
        yield return new WaitForSeconds(3);
        Gasi[1].GetComponent<Image>().sprite = Medved_Hand_gasi[1];
        Stone_edic.GetComponent<Animator>().SetInteger("educ", 1);
        StopCoroutine(Stone_edic_def_IE());
    }
}
