/*
 * Handles the buttons of a pig-farm screen. Section buttons set the integer "camera" on the
 * camera's Animator and swap the Level2 image sprite. Per-section buttons change the static values
 * in Pig_Global, such as temperature, humidity, stress, power, feed level and dirt, and play one
 * of three button sounds. Dirt cleaning runs as a coroutine that lowers one section's dirt by 1
 * every 0.2 seconds while the shared Dirt_en flag stays on. Rotation and weaning buttons reset a
 * section value to 130, subtract a penalty when that value is outside its allowed range, and add a
 * Live bonus taken from Live_day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pig_game : MonoBehaviour
{
    /// <summary>
    /// Its Animator reads the integer parameter "camera": Set_ferma sets 0, and the section buttons
    /// set 1 to 8.
    /// </summary>
    public GameObject Camera;
    public GameObject Level2;
    /// <summary>
    /// The section buttons read indexes 1 to 8, so the array needs at least nine sprites; index 0
    /// is never read in this class.
    /// </summary>
    public Sprite[] Level2_Sprite;

    //Выбор вольера (кнопки на панели камер)( вернуть камеру)
    public void Set_Rep() {
        // Each section button uses the same number for the Animator value and the sprite index;
        // for example, Set_Pod uses 2 for both.
        Camera.GetComponent<Animator>().SetInteger("camera", 1);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[1];
    }

    public void Set_Pod() {
        Camera.GetComponent<Animator>().SetInteger("camera", 2);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[2];
    }

    public void Set_Dor() {
        Camera.GetComponent<Animator>().SetInteger("camera", 3);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[3];
    }

    public void Set_Otk() {
        Camera.GetComponent<Animator>().SetInteger("camera", 4);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[4];
    }

    public void Set_San() {
        Camera.GetComponent<Animator>().SetInteger("camera", 5);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[5];
    }

    public void Set_Uboy() {
        Camera.GetComponent<Animator>().SetInteger("camera", 6);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[6];
    }

    public void Set_Vet() {
        Camera.GetComponent<Animator>().SetInteger("camera", 7);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[7];
    }

    public void Set_Scl() {
        Camera.GetComponent<Animator>().SetInteger("camera", 8);
        Level2.GetComponent<Image>().sprite = Level2_Sprite[8];
    }

    public void Set_ferma() {
        // Going back to the farm view sets camera 0 but does not change the Level2 sprite, which
        // keeps the last section's image.
        Camera.GetComponent<Animator>().SetInteger("camera", 0);
        Button3Sound.GetComponent<AudioSource>().Play();
    }

    //Изменение температуры
    public void Temp_Repr_up() { Pig_Global.Temp_Repr = Pig_Global.Temp_Repr + 2;
        // Temperature and humidity change by 2 per press, and no bounds are checked here; for
        // example, five presses of Temp_Repr_up take 10 to 20.
        Button1Sound.GetComponent<AudioSource>().Play();
    }

    public void Temp_Repr_down() { Pig_Global.Temp_Repr = Pig_Global.Temp_Repr - 2;
        Button1Sound.GetComponent<AudioSource>().Play();
    }

    //Влажность регулируется в этих кнопках
    public void Humid_Repr_up() { Pig_Global.Humid_Repr = Pig_Global.Humid_Repr + 2;
        Button1Sound.GetComponent<AudioSource>().Play();
    }

    public void Humid_Repr_down() {Pig_Global.Humid_Repr = Pig_Global.Humid_Repr - 2;
        Button1Sound.GetComponent<AudioSource>().Play();
    }

    //Уборка грязи
    public void Dirt_Repr_down() {
        Button2Sound.GetComponent<AudioSource>().Play();
        // The same press both starts and stops cleaning. A second press sets Dirt_en to false, and
        // the running coroutine breaks at its next check. Dirt_en is shared by all four sections,
        // so pressing one section's button flips the flag for any cleaning already running
        // elsewhere.
        Dirt_en = !Dirt_en;
        // Turning cleaning on ends any earlier cleaning still in its wait, so only one runs.
        if (Dirt_en)
            StopAllCoroutines();
        StartCoroutine(Dirt_Repr_down_IE());
    }
    IEnumerator Dirt_Repr_down_IE()  {

        // The number of passes is fixed by the dirt value when the loop starts: with Dirt_Repr at
        // 40 it runs up to 40 passes, about 8 seconds. A value of 0 or less skips the loop, so the
        // call only clears Dirt_en.
        for (float i = Pig_Global.Dirt_Repr; i > 0; i--)
        {
            // The flag is checked before each wait, so a stop that arrives during a wait still
            // lets that pass subtract 1 before the next pass breaks.
            if (Dirt_en == false) {
                break;
            }

            yield return new WaitForSeconds(0.2f);
            Pig_Global.Dirt_Repr = Pig_Global.Dirt_Repr - 1;

            // When dirt reaches zero the flag is cleared, and the loop then ends at the top of the
            // next pass.
            if (Pig_Global.Dirt_Repr <= 0) {
                Dirt_en = false;
            }

            // If this section's cleaning button is hidden, cleaning also ends on the next pass.
            if (Button_dirt_REpr.activeSelf == false) {
                Dirt_en = false;
            }
        }
        // However the loop ends, cleaning is over, so the next press starts it again.
        Dirt_en = false;
        StopCoroutine(Dirt_Repr_down_IE());

    }
    //Кормушки
    public GameObject Button_dirt_REpr;
    /// <summary>
    /// Every cleaning loop clears this flag when it finishes, breaks, sees its dirt reach zero, or
    /// finds its button hidden.
    /// </summary>
    public bool Dirt_en;

    public GameObject Button_corm_eco;
    public GameObject Button_corm_bal;
    public GameObject Button_corm_pre;

    /// <summary>
    /// Sets feed level 0, tints this button green and resets the tint of the other two. The bal and
    /// pre handlers do the same with 1 and 2. The other sections repeat this pattern with their own
    /// Food value and buttons.
    /// </summary>
    public void Corm_void_eco() {
        Pig_Global.Food_Repr = 0;
        Button_corm_eco.GetComponent<Image>().color = Color.green;
        Button_corm_bal.GetComponent<Image>().color = new Color(255,255,255);
        Button_corm_pre.GetComponent<Image>().color = new Color(255, 255, 255);
        Button3Sound.GetComponent<AudioSource>().Play();
    }

    public void Corm_void_bal()
    {
        Pig_Global.Food_Repr = 1;
        Button_corm_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_bal.GetComponent<Image>().color = Color.green;
        Button_corm_pre.GetComponent<Image>().color = new Color(255, 255, 255);
        Button3Sound.GetComponent<AudioSource>().Play();
    }
    public void Corm_void_pre()
    {
        Pig_Global.Food_Repr = 2;
        Button_corm_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_pre.GetComponent<Image>().color = Color.green;
        Button3Sound.GetComponent<AudioSource>().Play();
    }

    //ПОДСОСНЫЕ-----------------------------------


    //Изменение температуры
    public void Temp_Podsos_up()
    {
        Pig_Global.Temp_Podsos = Pig_Global.Temp_Podsos + 2;
        Button1Sound.GetComponent<AudioSource>().Play();
    }

    public void Temp_Podsos_down()
    {
        Pig_Global.Temp_Podsos = Pig_Global.Temp_Podsos - 2;
        Button1Sound.GetComponent<AudioSource>().Play();
    }
    //Отъём
    public void Wean_Podsos_button()
    {
        // Weaning while Wean_Podsos is below 280 costs 15 Live and 1 Bio and adds 10 to
        // Stress_Dorost. At 280 or above there is no penalty.
        if (Pig_Global.Wean_Podsos < 280) {
            Pig_Global.Live = Pig_Global.Live - 15;
            Pig_Global.Bio = Pig_Global.Bio - 1;
            Pig_Global.Stress_Dorost = Pig_Global.Stress_Dorost + 10;
        }

        // The value always restarts at 130, and Live then gains Live_day times 10 whether or not
        // the penalty applied. For example, Wean_Podsos 250 and Live_day 3 take Live from 5000 to
        // 5000 - 15 + 30 = 5015.
        Pig_Global.Wean_Podsos = 130;
        Pig_Global.Live = Pig_Global.Live + (Pig_Global.Live_day*10);

        Button2Sound.GetComponent<AudioSource>().Play();
    }

    //Уборка грязи
    public void Dirt_Podsos_down()
    {
        Button2Sound.GetComponent<AudioSource>().Play();
        // Works like Dirt_Repr_down but uses Dirt_Podsos and Button_dirt_Pod. StopAllCoroutines
        // acts on the whole component, so starting cleaning here also ends any other section's
        // cleaning loop.
        Dirt_en = !Dirt_en;
        if (Dirt_en)
            StopAllCoroutines();
        StartCoroutine(Dirt_Podsos_down_IE());
    }

    IEnumerator Dirt_Podsos_down_IE()
    {
        // The pass count and checks match the reproduction loop; at its starting value of 30, a
        // full run takes about 6 seconds.
        for (float i = Pig_Global.Dirt_Podsos; i > 0; i--)
        {
            if (Dirt_en == false)
            {
                break;
            }

            yield return new WaitForSeconds(0.2f);
            Pig_Global.Dirt_Podsos = Pig_Global.Dirt_Podsos - 1;

            if (Pig_Global.Dirt_Podsos <= 0)
            {
                Dirt_en = false;
            }

            if (Button_dirt_Pod.activeSelf == false)
            {
                Dirt_en = false;
            }
        }
        Dirt_en = false;
        StopCoroutine(Dirt_Podsos_down_IE());
    }
    //Кормушки
    public GameObject Button_dirt_Pod;

    public GameObject Button_corm_pod_eco;
    public GameObject Button_corm_pod_bal;
    public GameObject Button_corm_pod_pre;

    public void Corm_void__pod_eco()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Podsos = 0;
        Button_corm_pod_eco.GetComponent<Image>().color = Color.green;
        Button_corm_pod_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_pod_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }

    public void Corm_void__pod_bal()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Podsos = 1;
        Button_corm_pod_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_pod_bal.GetComponent<Image>().color = Color.green;
        Button_corm_pod_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }
    public void Corm_void_pod_pre()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Podsos = 2;
        Button_corm_pod_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_pod_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_pod_pre.GetComponent<Image>().color = Color.green;
    }

    //Доросток-------------------------------------
    //Изменение стресса
    public void Stress_Dorost_void()
    {
        // Each press lowers stress by 20 with no lower limit here. Late rotations and early
        // weaning in any section add 10 back.
        Pig_Global.Stress_Dorost = Pig_Global.Stress_Dorost - 20;

        Button1Sound.GetComponent<AudioSource>().Play();
    }
    //Ротирование
    public void Rost_Dorost_void()
    {
        // Uses the same rule as weaning: a value below 280 costs 15 Live, 1 Bio and 10 stress. The
        // value then resets to 130, and Live_day times 10 is added.
        if (Pig_Global.Rost_Dorost < 280) {
            Pig_Global.Live = Pig_Global.Live - 15;
            Pig_Global.Bio = Pig_Global.Bio - 1;
            Pig_Global.Stress_Dorost = Pig_Global.Stress_Dorost + 10;
        }

        Pig_Global.Rost_Dorost = 130;
        Pig_Global.Live = Pig_Global.Live + (Pig_Global.Live_day * 10);

        Button2Sound.GetComponent<AudioSource>().Play();
    }
    //Уборка грязи
    public void Dirt_Dorost_down()
    {
        Button2Sound.GetComponent<AudioSource>().Play();
        Dirt_en = !Dirt_en;
        if (Dirt_en)
            StopAllCoroutines();
        StartCoroutine(Dirt_Dorost_down_IE());
    }

    IEnumerator Dirt_Dorost_down_IE()
    {
        for (float i = Pig_Global.Dirt_Dorost; i > 0; i--)
        {
            if (Dirt_en == false)
            {
                break;
            }

            yield return new WaitForSeconds(0.2f);
            Pig_Global.Dirt_Dorost = Pig_Global.Dirt_Dorost - 1;

            if (Pig_Global.Dirt_Dorost <= 0)
            {
                Dirt_en = false;
            }

            if (Button_dirt_Dor.activeSelf == false)
            {
                Dirt_en = false;
            }
        }
        Dirt_en = false;
        StopCoroutine(Dirt_Dorost_down_IE());
    }
    //Кормушки
    public GameObject Button_dirt_Dor;

    public GameObject Button_corm_dor_eco;
    public GameObject Button_corm_dor_bal;
    public GameObject Button_corm_dor_pre;

    public void Corm_void__dor_eco()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Dorost = 0;
        Button_corm_dor_eco.GetComponent<Image>().color = Color.green;
        Button_corm_dor_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_dor_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }

    public void Corm_void__dor_bal()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Dorost = 1;
        Button_corm_dor_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_dor_bal.GetComponent<Image>().color = Color.green;
        Button_corm_dor_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }
    public void Corm_void_dor_pre()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Dorost = 2;
        Button_corm_dor_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_dor_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_dor_pre.GetComponent<Image>().color = Color.green;
    }

    //Откорм---------------------------------------
    //Изменение мощности
    public void Power_Otkorm_void()
    {
        // Each press raises power by 50, and nothing in this class lowers it.
        Pig_Global.Power_Otkorm = Pig_Global.Power_Otkorm + 50;

        Button1Sound.GetComponent<AudioSource>().Play();
    }
    //Ротирование
    public void Rost_Otkorm_void()
    {
        // Unlike the other sections, this rotation has a range on both sides: values from 280 up
        // to, but not including, 330 carry no penalty. For example, 300 passes, while 279 and 330
        // each cost 15 Live and 1 Bio.
        if (Pig_Global.Rost_Otkorm < 280 || Pig_Global.Rost_Otkorm >= 330) {
            Pig_Global.Live = Pig_Global.Live - 15;
            Pig_Global.Bio = Pig_Global.Bio - 1;
            // This stress penalty also goes to Stress_Dorost, the same value the weaning and
            // growing-section penalties raise.
            Pig_Global.Stress_Dorost = Pig_Global.Stress_Dorost + 10;
        }

        Pig_Global.Rost_Otkorm = 130;
        Pig_Global.Live = Pig_Global.Live + (Pig_Global.Live_day * 10);

        Button2Sound.GetComponent<AudioSource>().Play();
    }
    //Уборка грязи
    public void Dirt_Otkorm_down()
    {
        Button2Sound.GetComponent<AudioSource>().Play();
        Dirt_en = !Dirt_en;
        if (Dirt_en)
            StopAllCoroutines();
        // As with the other sections, turning cleaning on first stops every coroutine running on
        // this component.
        StartCoroutine(Dirt_Otkorm_down_IE());
    }

    IEnumerator Dirt_Otkorm_down_IE()
    {
        for (float i = Pig_Global.Dirt_Otkorm; i > 0; i--)
        {
            if (Dirt_en == false)
            {
                break;
            }

            yield return new WaitForSeconds(0.2f);
            Pig_Global.Dirt_Otkorm = Pig_Global.Dirt_Otkorm - 1;

            if (Pig_Global.Dirt_Otkorm <= 0)
            {
                Dirt_en = false;
            }

            if (Button_dirt_Otk.activeSelf == false)
            {
                Dirt_en = false;
            }
        }
        Dirt_en = false;
        StopCoroutine(Dirt_Otkorm_down_IE());
    }
    //Кормушки
    public GameObject Button_dirt_Otk;

    public GameObject Button_corm_otk_eco;
    public GameObject Button_corm_otk_bal;
    public GameObject Button_corm_otk_pre;

    public void Corm_void__otk_eco()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Otkorm = 0;
        Button_corm_otk_eco.GetComponent<Image>().color = Color.green;
        Button_corm_otk_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_otk_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }

    public void Corm_void__otk_bal()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Otkorm = 1;
        Button_corm_otk_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_otk_bal.GetComponent<Image>().color = Color.green;
        Button_corm_otk_pre.GetComponent<Image>().color = new Color(255, 255, 255);
    }
    public void Corm_void_otk_pre()
    {
        Button3Sound.GetComponent<AudioSource>().Play();
        Pig_Global.Food_Otkorm = 2;
        Button_corm_otk_eco.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_otk_bal.GetComponent<Image>().color = new Color(255, 255, 255);
        Button_corm_otk_pre.GetComponent<Image>().color = Color.green;
    }

    /// <summary>
    /// Sound 1 plays for stepped adjustments, sound 2 for cleaning, weaning and rotation, and sound
    /// 3 for feed choice and the return to the farm view.
    /// </summary>
    public GameObject Button1Sound;
    public GameObject Button2Sound;
    public GameObject Button3Sound;
}
