/*
 * Runs a timed farm simulation over the shared static values in Pig_Global and shows them on a UI
 * panel. Day_void starts a coroutine that, every 10 seconds, advances the day, drifts the climate
 * readings at random, charges for feed, sells a share of Live and then adjusts Bio, Live and
 * Stress_Dorost by whether each reading is in range. Update runs every frame on its own, turning
 * needles by each value, filling dirt bars, clamping values into their display ranges and writing
 * the labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class Pig_monitoring : MonoBehaviour
{
    /// <summary>
    /// Needles turned by Update, a fill image and text labels for the Repr section; the Podsos,
    /// Dorost and Otkorm groups below follow the same pattern.
    /// </summary>
    public GameObject Temp_Repr;
    public GameObject Humid_Rep;
    public Image Dirt_Repr;
    public GameObject Dirt_Repr_text;
    public GameObject Day_text_rep;

    public GameObject Temp_Podsos;
    public GameObject Wean_Podsos;
    public Image Dirt_Podsos;
    public GameObject Dirt_Podsos_text;
    public GameObject Day_text_pod;

    public GameObject Stress_Dorost;
    public GameObject Rost_Dorost;
    public Image Dirt_Dorost;
    public GameObject Dirt_Dorost_text;
    public GameObject Day_text_dor;

    public GameObject Power_Otkorm;
    public GameObject Rost_Otkorm;
    public Image Dirt_Otkorm;
    public GameObject Dirt_Otkorm_text;
    public GameObject Day_text_otk;

    public GameObject Fin;
    public GameObject Rep;
    public GameObject Bio;
    public GameObject Live;
    public GameObject Day;
    // Start is called before the first frame update
    public void Start()
    {
        
    }

    public void Day_void()
    {
        // Day_IE restarts itself, so one call keeps days running; a second call would start a
        // second chain and double every daily change.
        StartCoroutine(Day_IE());
    }

    IEnumerator Day_IE()
    {
        yield return new WaitForSeconds(10f);
        Pig_Global.Day++;

        // Random.Range with int arguments excludes the upper bound, so it yields 0, 1 or 2 and
        // this branch runs one day in three; Temp_Repr falls 5 on a third of days and rises 5 on
        // the rest, an expected drift of about +1.67 per day.
        if (Random.Range(0,3) == 0)
        {
            Pig_Global.Temp_Repr += -5f;
        }
        else
        {
            Pig_Global.Temp_Repr += +5f;
        }

        // Same one-in-three split, reversed: Humid_Repr and, below, Temp_Podsos usually fall by 5,
        // about -1.67 per day.
        if (Random.Range(0, 3) == 0)
        {
            Pig_Global.Humid_Repr += +5f;
        }
        else
        {
            Pig_Global.Humid_Repr += -5f;
        }

        if (Random.Range(0, 3) == 0)
        {
            Pig_Global.Temp_Podsos += +5f;
        }
        else
        {
            Pig_Global.Temp_Podsos += -5f;
        }

        // Feed choices 0, 1 and 2 each cost money and push weaning forward.
        if (Pig_Global.Food_Podsos == 0)
        {
            // From the 130 floor that Update enforces, the 330 cap is reached in about 14 days
            // with choice 0, 28 with choice 1 and 10 with choice 2; any other Food_Podsos value
            // matches no branch, so that day costs nothing and weaning stands still.
            Pig_Global.Wean_Podsos += 14.284f;
            Pig_Global.Finanse += -200f;
        }
        else if (Pig_Global.Food_Podsos == 1)
        {
            Pig_Global.Wean_Podsos += 7.142f;
            Pig_Global.Finanse += -500f;
        }
        else if (Pig_Global.Food_Podsos == 2)
        {
            Pig_Global.Wean_Podsos += 21.426f;
            Pig_Global.Finanse += -800f;
        }

        // These change every day whatever the conditions; Rost_Dorost needs about 56 days and
        // Rost_Otkorm about 112 to climb from 130 to 330.
        Pig_Global.Rost_Dorost += 3.571f;
        Pig_Global.Power_Otkorm += -5f;
        Pig_Global.Rost_Otkorm += 1.785f;

        // Nothing here lowers dirt, so a counter starting at 0 passes the 50 threshold checked
        // below on day 51.
        Pig_Global.Dirt_Repr += 1f;
        Pig_Global.Dirt_Podsos += 1f;
        Pig_Global.Dirt_Dorost += 1f;
        Pig_Global.Dirt_Otkorm += 1f;

        // One percent of Live is removed each day and paid out at 100 per unit: with Live 10000,
        // Live_day is 100, Live drops to 9900 and Finanse gains 10000.
        Pig_Global.Live_day = Pig_Global.Live / 100f;
        Pig_Global.Live += -Pig_Global.Live_day;
        Pig_Global.Finanse += (Pig_Global.Live_day * 100f);

        // Both rising branches add the same 0.1, and the first test implies the second, so
        // Reputation rises exactly when Live exceeds 5000 and Bio exceeds 50, and falls by 0.1
        // otherwise.
        if (Pig_Global.Live > 10000f && Pig_Global.Bio > 80f)
        {
            Pig_Global.Reputation += +0.1f;
        }
        else if (Pig_Global.Live > 5000f && Pig_Global.Bio > 50f)
        {
            Pig_Global.Reputation += +0.1f;
        }
        else
        {
            Pig_Global.Reputation += -0.1f;
        }

        // Each range check below costs 1 Live and 0.1 Bio and adds 1 stress when the reading is
        // out of range; the checks with an else branch also give 0.1 Bio while in range.
        if (Pig_Global.Temp_Repr < 40 || Pig_Global.Temp_Repr > 130)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        if (Pig_Global.Humid_Repr < 130f || Pig_Global.Humid_Repr > 220f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        if (Pig_Global.Temp_Podsos < 130f || Pig_Global.Temp_Podsos > 220f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        // Update caps Wean_Podsos at 330, so once it gets there this penalty repeats every day;
        // the same holds for Rost_Dorost and Rost_Otkorm below.
        if (Pig_Global.Wean_Podsos >= 330f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }

        if (Pig_Global.Rost_Dorost >= 330f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }

        // Feeds itself: past 230, stress adds one more point each day until Update caps it at 330.
        if (Pig_Global.Stress_Dorost > 230f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }

        if (Pig_Global.Rost_Otkorm >= 330f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }

        if (Pig_Global.Power_Otkorm < 40f || Pig_Global.Power_Otkorm > 220f)
        {
            Pig_Global.Live += -1f;
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        // Overlaps the check above: Power_Otkorm 30 fails both, losing 1 Live and 0.2 Bio and
        // gaining 2 stress, while 100 passes the first and fails this one, netting 0 Bio and 1
        // stress.
        if (Pig_Global.Power_Otkorm < 130f || Pig_Global.Power_Otkorm > 220f)
        {
            Pig_Global.Bio += -0.1f;
            Pig_Global.Stress_Dorost += +1f;
        }

        // A section above 50 dirt costs 0.3 Bio, three times the 0.1 gained while it stays at or
        // below 50.
        if (Pig_Global.Dirt_Repr > 50f)
        {
            Pig_Global.Bio += -0.3f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        if (Pig_Global.Dirt_Podsos > 50f)
        {
            Pig_Global.Bio += -0.3f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        if (Pig_Global.Dirt_Dorost > 50f)
        {
            Pig_Global.Bio += -0.3f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        if (Pig_Global.Dirt_Otkorm > 50f)
        {
            Pig_Global.Bio += -0.3f;
            Pig_Global.Stress_Dorost += +1f;
        }
        else
        {
            Pig_Global.Bio += +0.1f;
        }

        StopCoroutine(Day_IE());

        
        // Starts a fresh copy of this coroutine, which is what makes days repeat every 10 seconds.
        StartCoroutine(Day_IE());
    }
    // Update is called once per frame
    public void Update()
    {
        // The value becomes the needle's Z angle in degrees; rotation is set before the clamp, so
        // an overshoot from the day step shows for one frame before being pulled back.
        Temp_Repr.GetComponent<RectTransform>().rotation = Quaternion.Euler(180.0f, 0f, Pig_Global.Temp_Repr);
        if (Pig_Global.Temp_Repr > 260f)
        {
            Pig_Global.Temp_Repr = 260f;
        }
        if (Pig_Global.Temp_Repr < 0f)
        {
            Pig_Global.Temp_Repr = 0f;
        }

        Humid_Rep.GetComponent<RectTransform>().rotation = Quaternion.Euler(180.0f, 0f, Pig_Global.Humid_Repr);
        if (Pig_Global.Humid_Repr > 260f)
        {
            Pig_Global.Humid_Repr = 260f;
        }
        if (Pig_Global.Humid_Repr < 0f)
        {
            Pig_Global.Humid_Repr = 0f;
        }

        // fillAmount takes 0..1, so dividing by 100 maps dirt 0..100 onto the bar; a counter of 37
        // fills 0.37.
        Dirt_Repr.fillAmount = Pig_Global.Dirt_Repr / 100f;
        if (Pig_Global.Dirt_Repr > 100f)
        {
            Pig_Global.Dirt_Repr = 100f;
        }
        if (Pig_Global.Dirt_Repr < 0f)
        {
            Pig_Global.Dirt_Repr = 0f;
        }
        Dirt_Repr_text.GetComponent<Text>().text = Pig_Global.Dirt_Repr.ToString();
        Day_text_rep.GetComponent<Text>().text = Pig_Global.Day.ToString();

        // Podsos

        Temp_Podsos.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Temp_Podsos);
        if (Pig_Global.Temp_Podsos > 260f)
        {
            Pig_Global.Temp_Podsos = 260f;
        }
        if (Pig_Global.Temp_Podsos < 0f)
        {
            Pig_Global.Temp_Podsos = 0f;
        }

        Wean_Podsos.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Wean_Podsos);
        if (Pig_Global.Wean_Podsos > 330f)
        {
            Pig_Global.Wean_Podsos = 330f;
        }
        // Wean_Podsos, like the Stress and Rost values, is held in 130..330 rather than from 0, so
        // a lower starting value is raised to 130 on the first frame.
        if (Pig_Global.Wean_Podsos < 130f)
        {
            Pig_Global.Wean_Podsos = 130f;
        }

        Dirt_Podsos.fillAmount = Pig_Global.Dirt_Podsos / 100f;
        if (Pig_Global.Dirt_Podsos > 100f)
        {
            Pig_Global.Dirt_Podsos = 100f;
        }
        if (Pig_Global.Dirt_Podsos < 0f)
        {
            Pig_Global.Dirt_Podsos = 0f;
        }
        Dirt_Podsos_text.GetComponent<Text>().text = Pig_Global.Dirt_Podsos.ToString();
        Day_text_pod.GetComponent<Text>().text = Pig_Global.Day.ToString();


        // Dorost

        Stress_Dorost.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Stress_Dorost);
        if (Pig_Global.Stress_Dorost > 330f)
        {
            Pig_Global.Stress_Dorost = 330f;
        }
        if (Pig_Global.Stress_Dorost < 130f)
        {
            Pig_Global.Stress_Dorost = 130f;
        }

        Rost_Dorost.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Rost_Dorost);
        if (Pig_Global.Rost_Dorost > 330f)
        {
            Pig_Global.Rost_Dorost = 330f;
        }
        if (Pig_Global.Rost_Dorost < 130f)
        {
            Pig_Global.Rost_Dorost = 130f;
        }

        Dirt_Dorost.fillAmount = Pig_Global.Dirt_Dorost / 100f;
        if (Pig_Global.Dirt_Dorost > 100f)
        {
            Pig_Global.Dirt_Dorost = 100f;
        }
        if (Pig_Global.Dirt_Dorost < 0f)
        {
            Pig_Global.Dirt_Dorost = 0f;
        }
        Dirt_Dorost_text.GetComponent<Text>().text = Pig_Global.Dirt_Dorost.ToString();
        Day_text_dor.GetComponent<Text>().text = Pig_Global.Day.ToString();


        // Otkorm

        Power_Otkorm.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Power_Otkorm);
        if (Pig_Global.Power_Otkorm > 260f)
        {
            Pig_Global.Power_Otkorm = 260f;
        }
        if (Pig_Global.Power_Otkorm < 0f)
        {
            Pig_Global.Power_Otkorm = 0f;
        }

        Rost_Otkorm.GetComponent<RectTransform>().rotation = Quaternion.Euler(180f, 0f, Pig_Global.Rost_Otkorm);
        if (Pig_Global.Rost_Otkorm > 330f)
        {
            Pig_Global.Rost_Otkorm = 330f;
        }
        if (Pig_Global.Rost_Otkorm < 130f)
        {
            Pig_Global.Rost_Otkorm = 130f;
        }

        Dirt_Otkorm.fillAmount = Pig_Global.Dirt_Otkorm / 100f;
        if (Pig_Global.Dirt_Otkorm > 100f)
        {
            Pig_Global.Dirt_Otkorm = 100f;
        }
        if (Pig_Global.Dirt_Otkorm < 0f)
        {
            Pig_Global.Dirt_Otkorm = 0f;
        }
        Dirt_Otkorm_text.GetComponent<Text>().text = Pig_Global.Dirt_Otkorm.ToString();
        Day_text_otk.GetComponent<Text>().text = Pig_Global.Day.ToString();



        // Bio and Reputation stay in 0..100 to match their percent labels; Live has only a floor
        // and Finanse is not clamped, so feed costs can push it negative.
        if (Pig_Global.Bio <= 0f)
        {
            Pig_Global.Bio = 0f;
        }
        if (Pig_Global.Bio >= 100f)
        {
            Pig_Global.Bio = 100f;
        }
        if (Pig_Global.Live <= 0f)
        {
            Pig_Global.Live = 0f;
        }
        if (Pig_Global.Reputation <= 0f)
        {
            Pig_Global.Reputation = 0f;
        }
        if (Pig_Global.Reputation >= 100f)
        {
            Pig_Global.Reputation = 100f;
        }


        // The '#' formats round to whole numbers or two decimals and print nothing for zero, so
        // Bio at 0 reads as " %" and zero Live or Finanse leaves an empty label.
        Bio.GetComponent<Text>().text = Pig_Global.Bio.ToString("#.##") + " %";
        Live.GetComponent<Text>().text = Pig_Global.Live.ToString("#");
        Fin.GetComponent<Text>().text = Pig_Global.Finanse.ToString("#");
        Rep.GetComponent<Text>().text = Pig_Global.Reputation.ToString("#.##") + " %";
        Day.GetComponent<Text>().text = Pig_Global.Day.ToString();

    }
}
