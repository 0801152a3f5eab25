/*
 * Runs each chemistry level's story dialog as a chain of numbered steps. On enable it reads
 * GlobalSetChemistry.Level and calls the matching start method. That method resets scores and
 * bars, locks the clickable scene objects and sets the static dial to one below the level's first
 * step, then calls Next_dial. Each Next_dial call raises dial, applies that step's UI changes,
 * plays Speech[dial] and starts TextCoroutine to show Dialog[dial]. Probel either completes the
 * line being typed or calls Next_dial. A level's last step sets Story false, hides the panel and
 * starts Sorter's sorting, adding its timer from level 3 on.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The step branches in Next_dial and the start values in the level methods must agree. Each level
/// starts at the step after the previous level's closing step, so moving where a story ends means
/// updating both places.
/// </summary>
public class PanelText : MonoBehaviour
{
    /// <summary>
    /// Story lines, read by the index dial. It needs an entry for every step reached, up to 159 for
    /// level 18, or TextCoroutine's indexing throws.
    /// </summary>
    public string[] Dialog;
    /// <summary>
    /// typing is true only while TextCoroutine is adding characters one by one. typing_finish is
    /// set by Probel to cut that short and is cleared at the start of each Next_dial.
    /// </summary>
    public bool typing, typing_finish;
    /// <summary>
    /// Current story step, static so every instance shares it and it keeps its value between
    /// enables. Next_dial raises it by one before acting, so a level start stores one less than its
    /// first step.
    /// </summary>
    public static int dial;
    public GameObject Text_Panel;
    /// <summary>
    /// Full text of the current line, held so the typing loop can swap in the whole line at once.
    /// </summary>
    string textout;
    /// <summary>
    /// Backgrounds for Panel_Baza. Only indices 0, 1 and 2 are used, so the array needs at least
    /// three entries.
    /// </summary>
    public Sprite[] Panel_image;
    /// <summary>
    /// Panel whose Image shows the background and whose Button is disabled during object-click
    /// steps; hiding it is part of each closing step.
    /// </summary>
    public GameObject Panel_Baza;
    /// <summary>
    /// True from a level's start until its closing step. It is static, so other code can read it
    /// without a reference to this component.
    /// </summary>
    public static bool Story;
    /// <summary>
    /// Start_sorter is called at sorting steps and at every closing step. Time_start is called
    /// after it at closing steps from level 3 on, and by Replay from level 3 on.
    /// </summary>
    public Sorter Sorter;
    /// <summary>
    /// Scene objects whose Buttons are switched per step. Metallograg and KrisLes are used from
    /// level 1, Tumani from level 7 and Nebesa from level 13. Berloga_logo and ErrorUI trade places
    /// at step 16, and Time_GO is shown from step 23.
    /// </summary>
    public GameObject Metallograg, KrisLes, Tumani, Nebesa, Berloga_logo, ErrorUI, Time_GO;
    /// <summary>
    /// Fill bar set to 0.66 at step 16 and back to 0 at step 20 and in Stats_defolt.
    /// </summary>
    public Image Error_Image;
    /// <summary>
    /// Bar emptied by Stats_defolt together with End_polosa2.
    /// </summary>
    public Image End_polosa;
    /// <summary>
    /// True during steps where an object's Button replaces the panel's Button. TextCoroutine then
    /// shows the whole line at once instead of typing it.
    /// </summary>
    public bool propusk_text;
    public GameObject End_polosa2;
    /// <summary>
    /// Badges switched during level 4. At step 34 Beidg_Cu is hidden and Beidg_O shown, and at step
    /// 40 Beidg_C is hidden and Beidg_Mem shown. The Buttons of Beidg_O and Beidg_Mem become click
    /// targets at steps 38 and 41.
    /// </summary>
    public GameObject Beidg_Cu, Beidg_O, Beidg_C, Beidg_Mem;
    /// <summary>
    /// Voice clips indexed by dial like Dialog, so both arrays must line up step for step.
    /// </summary>
    public AudioClip[] Speech;
    /// <summary>
    /// Holds the AudioSource that Next_dial loads and plays at each step.
    /// </summary>
    public GameObject Audio_Speech;
    /// <summary>
    /// Objects whose Buttons are the click targets of single steps: Halat at 47, Kolba at 76, Mask
    /// at 84, Coffe at 91 and Balloon at 99.
    /// </summary>
    public GameObject Halat, Kolba, Mask, Coffe, Balloon;
    public GameObject Stone;
    /// <summary>
    /// Click target at step 128 of level 15.
    /// </summary>
    public GameObject Probirka;
    /// <summary>
    /// Click target at step 138 of level 16.
    /// </summary>
    public GameObject Headphone;
    /// <summary>
    /// Hidden at step 136 and shown again at step 139, around the Headphone step.
    /// </summary>
    public GameObject Music;
    /// <summary>
    /// Click target at step 147 of level 17.
    /// </summary>
    public GameObject Clock;

    /// <summary>
    /// Runs each time the object is enabled, so re-enabling restarts the current level's story from
    /// its first step. A Level outside 1 to 30 matches no branch and leaves the panel as it was.
    /// </summary>
    public void OnEnable()
    {
        if (GlobalSetChemistry.Level == 1)
            Start_Level1();
        else if (GlobalSetChemistry.Level == 2)
            Start_level2();
        else if (GlobalSetChemistry.Level == 3)
            Start_Level3();
        else if (GlobalSetChemistry.Level == 4)
            Start_Level4();
        else if (GlobalSetChemistry.Level == 5)
            Start_Level5();
        else if (GlobalSetChemistry.Level == 6)
            Start_Level6();
        else if (GlobalSetChemistry.Level == 7)
            Start_Level7();
        else if (GlobalSetChemistry.Level == 8)
            Start_Level8();
        else if (GlobalSetChemistry.Level == 9)
            Start_Level9();
        else if (GlobalSetChemistry.Level == 10)
            Start_Level10();
        else if (GlobalSetChemistry.Level == 11)
            Start_Level11();
        else if (GlobalSetChemistry.Level == 12)
            Start_Level12();
        else if (GlobalSetChemistry.Level == 13)
            Start_Level13();
        else if (GlobalSetChemistry.Level == 14)
            Start_Level14();
        else if (GlobalSetChemistry.Level == 15)
            Start_Level15();
        else if (GlobalSetChemistry.Level == 16)
            Start_Level16();
        else if (GlobalSetChemistry.Level == 17)
            Start_Level17();
        else if (GlobalSetChemistry.Level == 18)
            Start_Level18();
        else if (GlobalSetChemistry.Level == 19)
            Start_Level19();
        else if (GlobalSetChemistry.Level == 20)
            Start_Level20();
        else if (GlobalSetChemistry.Level == 21)
            Start_Level21();
        else if (GlobalSetChemistry.Level == 22)
            Start_Level22();
        else if (GlobalSetChemistry.Level == 23)
            Start_Level23();
        else if (GlobalSetChemistry.Level == 24)
            Start_Level24();
        else if (GlobalSetChemistry.Level == 25)
            Start_Level25();
        else if (GlobalSetChemistry.Level == 26)
            Start_Level26();
        else if (GlobalSetChemistry.Level == 27)
            Start_Level27();
        else if (GlobalSetChemistry.Level == 28)
            Start_Level28();
        else if (GlobalSetChemistry.Level == 29)
            Start_Level29();
        else if (GlobalSetChemistry.Level == 30)
            Start_Level30();
    }

    /// <summary>
    /// The advance action. While a line is being typed, the first call only sets typing_finish,
    /// which the coroutine reads after its next character, so a second call is needed to move on.
    /// When no typing runs, including object-click steps where the line appears whole, it calls
    /// Next_dial directly.
    /// </summary>
    public void Probel()
    {
        if (typing == true)
            typing_finish = true;
        else
            Next_dial();
    }
    /// <summary>
    /// Each branch is keyed by the new dial value and applies only changes. A step without a
    /// branch, such as 9 or 11, keeps the previous state and just shows its line. Changes last
    /// until a later step reverses them, so inserting a line shifts every later step number and
    /// every level's start value.
    /// </summary>
    public void Next_dial()
    {
        // Cleared before the new line so that a Probel press from the previous line cannot skip
        // this one.
        typing_finish = false;
        // Raised first, so the branches below, the clip and the text all see the new step.
        dial++;
        // Example from level 1: the start takes dial from 0 to 1. Probel then gives 2, which moves
        // the panel to x 400, and 3 returns it to x 0.
        if (dial == 2)
            transform.localPosition = new Vector3(400, -310, -10);
        else if (dial == 3)
            transform.localPosition = new Vector3(0, -310, -10);
        else if (dial == 4)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        else if (dial == 5)
        {
            // Opens each sorting demonstration: background 2, the panel moved to (-1170, 440), and
            // Sorter started.
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 6)
        {
            // Object-click step. The panel's Button is disabled and Metallograg's is enabled, and
            // propusk_text makes the line appear whole. Step 8 restores the panel's Button.
            Metallograg.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            propusk_text = true;
        }
        else if (dial == 7)
        {
            // propusk_text is still true from step 6, so this line also appears at once while
            // KrisLes replaces Metallograg as the enabled target.
            Sorter.Start_sorter();
            Metallograg.GetComponent<Button>().enabled = false;
            KrisLes.GetComponent<Button>().enabled = true;
        }
        else if (dial == 8)
        {
            // Ends the click phase: the panel's Button is back on and the panel returns to (0,
            // -310).
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 10)
        {
            // Closing step of level 1. Both objects become clickable, the panel hides and sorting
            // starts without the timer. Start_level2 resumes at step 11.
            Story = false;
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
        }
        else if (dial == 12)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 13)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            propusk_text = true;
        }
        else if (dial == 14)
        {
            propusk_text = false;
            Metallograg.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Sorter.Start_sorter();
        }
        else if (dial == 15)
        {
            // The same click pattern with KrisLes, which step 16 undoes.
            propusk_text = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 16)
        {
            propusk_text = false;
            KrisLes.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            // Step 16 swaps the logo for ErrorUI and shows its bar two thirds full; step 20
            // empties it again.
            Berloga_logo.SetActive(false);
            ErrorUI.SetActive(true);
            Error_Image.fillAmount = 0.66f;
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 18)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        else if (dial == 19)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        else if (dial == 20)
        {
            // Closing step of level 2. It is like step 10, but Error_Image is emptied first and
            // the timer is still not started.
            Error_Image.fillAmount = 0;
            Story = false;
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
        }
        else if (dial == 23)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            // Time_GO first appears here in level 3; Start_Level4 and later levels show it from
            // the start.
            Time_GO.SetActive(true);
        }
        else if (dial == 25)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 26)
        {
            propusk_text = true;
            Metallograg.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 27)
        {
            propusk_text = false;
            Metallograg.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Sorter.Start_sorter();
        }
        else if (dial == 28)
        {
            propusk_text = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 29)
        {
            propusk_text = false;
            KrisLes.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            transform.localPosition = new Vector3(0, -310, -10);
            // From here on, returning steps also reset the background to sprite 0.
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        }
        else if (dial == 31)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            // Closing step of level 3 and the first to call Time_start after Start_sorter. Every
            // later closing step does the same.
            Sorter.Time_start();
        }
        else if (dial == 34)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
            // Level 4 replaces the Beidg_Cu badge with Beidg_O before its click step at 38.
            Beidg_Cu.SetActive(false);
            Beidg_O.SetActive(true);
        }
        else if (dial == 38)
        {
            propusk_text = true;
            // Beidg_O's Button becomes the target. Step 39 also enables Metallograg while
            // propusk_text stays true, so both are enabled until step 40.
            Beidg_O.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 39)
            Metallograg.GetComponent<Button>().enabled = true;
        else if (dial == 40)
        {
            propusk_text = false;
            Metallograg.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Sorter.Start_sorter();
            // Second badge swap of level 4, leading to the Beidg_Mem click step at 41.
            Beidg_C.SetActive(false);
            Beidg_Mem.SetActive(true);
        }
        else if (dial == 41)
        {
            propusk_text = true;
            Beidg_Mem.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 42)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            transform.localPosition = new Vector3(0, -310, -10);
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        }
        else if (dial == 43)
        {
            // Closing step of level 4, with the timer.
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 46)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 47)
        {
            propusk_text = true;
            // Level 5 has three click steps: 47 Halat, 49 Metallograg and 51 KrisLes. Each follows
            // a step that restores the panel's Button.
            Halat.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 48)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
        }
        else if (dial == 49)
        {
            propusk_text = true;
            Metallograg.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 50)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Metallograg.GetComponent<Button>().enabled = false;
            Sorter.Start_sorter();
        }
        else if (dial == 51)
        {
            propusk_text = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 52)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = false;
            transform.localPosition = new Vector3(0, -310, -10);
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        }
        else if (dial == 53)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 62)
        {
            // Closing step of level 6. That level has no other branch, so steps 54 to 61 only show
            // lines.
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 66)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, 440, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 70)
        {
            propusk_text = true;
            // Tumani becomes a click target for the first time; Start_Level7 made it active with
            // its Button off.
            Tumani.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 71)
        {
            propusk_text = false;
            transform.localPosition = new Vector3(0, -310, -10);
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            Panel_Baza.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = false;
        }
        else if (dial == 72)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            // From level 7, closing steps also enable Tumani, and from level 13 Nebesa as well.
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 74)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            // From level 8 on, the sorting position is (-1170, -310) instead of (-1170, 440).
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 76)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Kolba is the target at 76. Step 77 adds Tumani as a second enabled target, and step
            // 78 turns off Tumani's Button and restores the panel's.
            Kolba.GetComponent<Button>().enabled = true;
        }
        else if (dial == 77)
            Tumani.GetComponent<Button>().enabled = true;
        else if (dial == 78)
        {
            propusk_text = false;
            Tumani.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 80)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 82)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 84)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Mask is the target at 84. Step 85 gives the panel its Button back before Tumani's
            // click step at 86.
            Mask.GetComponent<Button>().enabled = true;
        }
        else if (dial == 85)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
        }
        else if (dial == 86)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            Tumani.GetComponent<Button>().enabled = true;
        }
        else if (dial == 87)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 88)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 90)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 91)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Coffe is the target at 91, joined by Tumani at 92, until step 93 returns the panel.
            Coffe.GetComponent<Button>().enabled = true;
        }
        else if (dial == 92)
            Tumani.GetComponent<Button>().enabled = true;
        else if (dial == 93)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 95)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 97)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 99)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Balloon is the target at 99, joined by Tumani at 100, until step 101 returns the
            // panel.
            Balloon.GetComponent<Button>().enabled = true;
        }
        else if (dial == 100)
            Tumani.GetComponent<Button>().enabled = true;
        else if (dial == 101)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 102)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 105)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        else if (dial == 107)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
        else if (dial == 109)
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        else if (dial == 110)
        {
            // Level 12 changes only the background (105 sprite 0, 107 sprite 2, 109 sprite 0)
            // before closing here at 110.
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 113)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 114)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Nebesa, activated by Start_Level13, first becomes a target here.
            Nebesa.GetComponent<Button>().enabled = true;
        }
        else if (dial == 115)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 117)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            // Closing steps from 117 on enable all four objects.
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 119)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 122)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            Nebesa.GetComponent<Button>().enabled = true;
        }
        else if (dial == 123)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 125)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 127)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 128)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Probirka is the target at 128. Step 129 returns the panel before Nebesa's click step
            // at 131.
            Probirka.GetComponent<Button>().enabled = true;
        }
        else if (dial == 129)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
        }
        else if (dial == 131)
        {
            propusk_text = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 132)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 134)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 136)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
            // Music is hidden for the Headphone step at 138 and shown again at 139 as the panel's
            // Button returns.
            Music.SetActive(false);
        }
        else if (dial == 138)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            Headphone.GetComponent<Button>().enabled = true;
        }
        else if (dial == 139)
        {
            Music.SetActive(true);
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
        }
        else if (dial == 140)
        {
            propusk_text = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 141)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 143)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 146)
        {
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[2];
            transform.localPosition = new Vector3(-1170, -310, -10);
            Sorter.Start_sorter();
        }
        else if (dial == 147)
        {
            propusk_text = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
            // Clock is the target at 147. Step 148 returns the panel before Nebesa's click step at
            // 149.
            Clock.GetComponent<Button>().enabled = true;
        }
        else if (dial == 148)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
        }
        else if (dial == 149)
        {
            propusk_text = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Panel_Baza.GetComponent<Button>().enabled = false;
        }
        else if (dial == 150)
        {
            propusk_text = false;
            Panel_Baza.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = false;
            Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
            transform.localPosition = new Vector3(0, -310, -10);
        }
        else if (dial == 151)
        {
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }
        else if (dial == 159)
        {
            // Closing step of level 18. As in level 6, steps 152 to 158 have no branch of their
            // own.
            Metallograg.GetComponent<Button>().enabled = true;
            KrisLes.GetComponent<Button>().enabled = true;
            Tumani.GetComponent<Button>().enabled = true;
            Nebesa.GetComponent<Button>().enabled = true;
            Story = false;
            Panel_Baza.SetActive(false);
            Sorter.Start_sorter();
            Sorter.Time_start();
        }

        //Звук
        Audio_Speech.GetComponent<AudioSource>().clip = Speech[dial];
        // The clip is assigned before this block, so an index past the end of Speech throws there.
        // Only exceptions from Play itself are caught and ignored, and the line is still shown.
        try
        {
            Audio_Speech.GetComponent<AudioSource>().Play();
        }
        catch
        {

        }
        // A new typing coroutine starts on each step. Probel only advances once typing is false,
        // which keeps two lines from being typed over each other by that route.
        StartCoroutine(TextCoroutine());
    }

    /// <summary>
    /// Shows Dialog[dial]. In object-click steps the full line appears at once. Otherwise it is
    /// typed one character every 0.02 s, so a 100-character line takes about 2 s. typing stays true
    /// while the line is typed, and Probel reads it.
    /// </summary>
    IEnumerator TextCoroutine()
    {
        // Object-click lines are shown whole without touching typing, so Probel goes straight to
        // Next_dial.
        if (propusk_text == true)
        {
            Text_Panel.GetComponent<Text>().text = "";
            textout = Dialog[dial];
            Text_Panel.GetComponent<Text>().text = textout;
        }
        else
        {
            Text_Panel.GetComponent<Text>().text = "";
            textout = Dialog[dial];
            // Set before the loop so that a Probel press during the first wait only completes the
            // line.
            typing = true;
            // Example: a 3-character line appends one character and waits 0.02 s, appends the
            // second and waits, appends the third and waits, then sets typing false, about 0.06 s
            // in all.
            foreach (char letter in textout)
            {
                Text_Panel.GetComponent<Text>().text += letter;
                // typing_finish is checked after each appended character. Once it is set, the full
                // line replaces the partial text and the loop ends without waiting again.
                if (typing_finish != true)
                    yield return new WaitForSeconds(0.02f);
                else
                {
                    Text_Panel.GetComponent<Text>().text = "";
                    Text_Panel.GetComponent<Text>().text = textout;
                    break;
                }
            }
            
            // Reached both after the last character and after a cut, so Probel's next call
            // advances.
            typing = false;
        }
        StopCoroutine(TextCoroutine());
    }

    /// <summary>
    /// Restarts play for the current level without replaying its story. Only the counters and bars
    /// are reset, and sorting starts again, with the timer from level 3 on, the first with one.
    /// </summary>
    public void Replay()
    {
        // Story and dial are not changed here, so the panel is not shown again.
        Stats_defolt();
        Sorter.Start_sorter();
        if (GlobalSetChemistry.Level >= 3)
            Sorter.Time_start();
    }

    /// <summary>
    /// Sets the shared counters in GlobalSetChemistry to 0 and returns the bars to empty. Every
    /// level start and Replay call it before anything else.
    /// </summary>
    public void Stats_defolt()
    {
        GlobalSetChemistry.Full_point_progress = 0;
        GlobalSetChemistry.Score = 0;
        GlobalSetChemistry.Factor = 0;
        GlobalSetChemistry.Error_user = 0;
        Error_Image.fillAmount = 0;
        End_polosa.fillAmount = 0;
        // Moves End_polosa2 back to local (-350, 0, 0), the position it holds at each level start
        // and replay.
        End_polosa2.GetComponent<Transform>().localPosition = new Vector3(-350, 0, 0);
    }

    #region Уровни
    //Level 1
    public void Start_Level1()
    {
        // Pattern shared by the level starts. Reset stats, disable the object Buttons, set which
        // indicators show, pick the opening background, set Story, set dial and call Next_dial,
        // which shows step 1 here.
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        // Tumani is hidden through level 6 and activated by Start_Level7.
        Tumani.SetActive(false);
        // Levels 1 and 2 show Berloga_logo with ErrorUI hidden; from level 3, ErrorUI shows from
        // the start.
        Berloga_logo.SetActive(true);
        ErrorUI.SetActive(false);
        Time_GO.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Next_dial raises this to 1.
        dial = 0;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 2
    public void Start_level2()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.SetActive(false);
        Berloga_logo.SetActive(true);
        ErrorUI.SetActive(false);
        Time_GO.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Step 10 closed level 1, so this level begins at step 11 and closes at step 20.
        dial = 10;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 3
    public void Start_Level3()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.SetActive(false);
        ErrorUI.SetActive(true);
        Time_GO.SetActive(false);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Begins at step 21 and closes at step 31.
        dial = 20;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 4
    public void Start_Level4()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.SetActive(false);
        ErrorUI.SetActive(true);
        // Level 4 and later show Time_GO from the start.
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Beidg_O's Button stays off until step 38 enables it.
        Beidg_O.GetComponent<Button>().enabled = false;
        // Sprite 1 opens levels 4, 5, 8 to 12 and 15 to 17; the other levels open on sprite 0.
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 32 and closes at step 43.
        dial = 31;
        Panel_Baza.SetActive(true);
        Next_dial();
    }
    /// <summary>
    /// Enables KrisLes's Button only. It leaves dial, the text and the panel's Button as they are.
    /// </summary>
    public void Level4_beidg()
    {
        KrisLes.GetComponent<Button>().enabled = true;
    }

    //Level 5
    public void Start_Level5()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.SetActive(false);
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Halat's Button stays off until step 47.
        Halat.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 44 and closes at step 53.
        dial = 43;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 6
    public void Start_Level6()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.SetActive(false);
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Level 5's story ends at step 53, so this level starts at line 54 and runs until step 62
        // ends it.
        dial = 53;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 7
    public void Start_Level7()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        // Level 7 is where Tumani appears. It is made active but keeps its Button off until step
        // 70.
        Tumani.GetComponent<Button>().enabled = false;
        Tumani.SetActive(true);
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Level 6's story ends at step 62, so this level begins at line 63 and runs until step 72.
        dial = 62;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 8
    public void Start_Level8()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        // Levels 8 and later do not call SetActive on Tumani; they only turn its Button off.
        Tumani.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Kolba's Button stays off until step 76.
        Kolba.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 73 and closes at step 80.
        dial = 72;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 9
    public void Start_Level9()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Mask's Button stays off until step 84.
        Mask.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 81 and closes at step 88.
        dial = 80;
        Panel_Baza.SetActive(true);
        Next_dial();
    }
    
    //Level 10
    public void Start_Level10()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Coffe's Button stays off until step 91.
        Coffe.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 89 and closes at step 95.
        dial = 88;
        Panel_Baza.SetActive(true);
        Next_dial();
    }
    
    //Level 11
    public void Start_Level11()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Balloon's Button stays off until step 99.
        Balloon.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 96 and closes at step 102.
        dial = 95;
        Panel_Baza.SetActive(true);
        Next_dial();
    }
    
    //Level 12
    public void Start_Level12()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 103 and closes at step 110.
        dial = 102;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 13
    public void Start_Level13()
    {
        Stats_defolt();
        // Nebesa is activated here; later levels only turn its Button off.
        Nebesa.SetActive(true);
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Begins at step 111 and closes at step 117.
        dial = 110;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 14
    public void Start_Level14()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Stone.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Begins at step 118 and closes at step 125.
        dial = 117;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 15
    public void Start_Level15()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Probirka's Button stays off until step 128.
        Probirka.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 126 and closes at step 134.
        dial = 125;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 16
    public void Start_Level16()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Headphone's Button stays off until step 138.
        Headphone.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 135 and closes at step 143.
        dial = 134;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 17
    public void Start_Level17()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        // Clock's Button stays off until step 147.
        Clock.GetComponent<Button>().enabled = false;
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[1];
        Story = true;
        // Begins at step 144 and closes at step 151.
        dial = 143;
        Panel_Baza.SetActive(true);
        Next_dial();
    }

    //Level 18
    public void Start_Level18()
    {
        Stats_defolt();
        Metallograg.GetComponent<Button>().enabled = false;
        KrisLes.GetComponent<Button>().enabled = false;
        Tumani.GetComponent<Button>().enabled = false;
        Nebesa.GetComponent<Button>().enabled = false;
        ErrorUI.SetActive(true);
        Time_GO.SetActive(true);
        Berloga_logo.SetActive(false);
        Panel_Baza.GetComponent<Image>().sprite = Panel_image[0];
        Story = true;
        // Begins at step 152 and closes at step 159, the highest step, so Dialog and Speech need
        // at least 160 entries for this level.
        dial = 151;
        Panel_Baza.SetActive(true);
        Next_dial();
    }



    //Level 19
    public void Start_Level19()
    {

    }

    //Level 20
    public void Start_Level20()
    {

    }

    //Level 21
    public void Start_Level21()
    {

    }

    //Level 22
    public void Start_Level22()
    {

    }

    //Level 23
    public void Start_Level23()
    {

    }



    //Level 24
    public void Start_Level24()
    {

    }

    //Level 25
    public void Start_Level25()
    {

    }

    //Level 26
    public void Start_Level26()
    {

    }

    //Level 27
    public void Start_Level27()
    {

    }

    //Level 28
    public void Start_Level28()
    {

    }

    //Level 29
    public void Start_Level29()
    {

    }

    //Level 30
    public void Start_Level30()
    {

    }
    #endregion
}
