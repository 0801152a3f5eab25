/*
 * Static fields shared by every script without needing an instance; Music, Sound and Level start
 * at 0.4, 0.8 and 1, and all other fields start at 0.
 */
using UnityEngine;

public class GlobalSetChemistry : MonoBehaviour
{
    public static float Music = 0.4f;
    public static float Sound = 0.8f;
    public static float Level = 1f;

    public static float Full_point_end;
    public static float Full_point_progress;
    public static float Error_user;
    public static float Error_level;
    public static float Factor;


    public static float Score;
    public static float Score_Level1;
    public static float Score_Level2;
    public static float Score_Level3;
    public static float Score_Level4;
    public static float Score_Level5;
    public static float Score_Level6;
}
