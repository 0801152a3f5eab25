using UnityEngine;

public class Pig_Global : MonoBehaviour
{

    /// <summary>
    /// Shared game state kept in static fields. Every scene object reads the same values, and they
    /// keep their values when the scene reloads, so a new game does not reset them on its own.
    /// </summary>
    public static float Music = 0.3f;
    public static float Sound = 0.8f;

    //Игровой день
    public static float Day = 0;





    //Реппродуктор
    //Температура
    public static float Temp_Repr = 10;
    //Влажность режим
    public static float Humid_Repr = 180;
    //Кормление (0- эконом, 1-сбалан, 2-престарт)

    public static float Food_Repr = 1;

    //Грязи
    public static float  Dirt_Repr = 40;


    //Подсосные
    //Температура
    public static float Temp_Podsos = 180;
    //Отъём
    public static float Wean_Podsos = 300;
    //Кормление (0- эконом, 1-сбалан, 2-престарт)
    public static float Food_Podsos = 1;
    //Грязи
    public static float Dirt_Podsos = 30;



    //Доросток
    //Стресс
    public static float Stress_Dorost = 180;
    //Ротирование
    public static float Rost_Dorost = 300;
    //Кормление (0- эконом, 1-сбалан, 2-престарт)
    public static float Food_Dorost = 1;
    //Грязи
    public static float Dirt_Dorost = 30;

    //Откорм
    //мощность
    public static float Power_Otkorm = 180;
    //Ротирование
    public static float Rost_Otkorm = 180;
    //Кормление (0- эконом, 1-сбалан, 2-престарт)
    public static float Food_Otkorm = 1;
    //Грязи
    public static float Dirt_Otkorm = 50;


    //Репутаци ,Финансы и Биобезопасность
    public static float Finanse = 0;
    public static float Reputation = 10;
    public static float Bio = 10;

    public static float Live = 5000;

    /// <summary>
    /// Added to Live, multiplied by 10, on each wean or rotation. It starts at 0.
    /// </summary>
    public static float Live_day;
}
