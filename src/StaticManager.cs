/*
 * Static settings shared by other scripts without an instance: item counts for thirteen types, a
 * skin count, game phase timings, a map count and connection codes. getItemCount maps a zero-based
 * type index to the matching one-based ItemCount field.
 */
using UnityEngine;

public class StaticManager : MonoBehaviour
{

    public static int SecretKey = 2312;

    public static float Tempfloat = 2312f;

    /// <summary>
    /// Static, so it keeps whatever value other code gives it across scene loads within one run.
    /// </summary>
    public static bool firstexe = true;


    /// <summary>
    /// One count per item type; each field's number suffix is one more than the type index
    /// getItemCount takes.
    /// </summary>
    public static int ItemCount1 = 60;
    public static int ItemCount2 = 63;
    public static int ItemCount3 = 45;
    public static int ItemCount4 = 71;
    public static int ItemCount5 = 59;
    public static int ItemCount6 = 62;
    public static int ItemCount7 = 59;
    public static int ItemCount8 = 54;
    public static int ItemCount9 = 54;
    public static int ItemCount10 = 59;
    public static int ItemCount11 = 51;
    public static int ItemCount12 = 61;
    public static int ItemCount13 = 48;

    public static int SkinCount = 249;

    public static int GameWaitTime = 10;
    public static int GameReadyTime = 45;
    public static int GameStartTime = 180;

    /// <summary>
    /// Thirteen, the same as the number of ItemCount fields.
    /// </summary>
    public static int MapCount = 13;

    public static string ConnectCode = "YOUR_APP_ID";

    public static string ConnectCodeChina = "YOUR_APP_ID_CHINA";


    /// <summary>
    /// Reads the fields at call time, so later reassignments are reflected; for example, type 3
    /// returns ItemCount4, which starts at 71.
    /// </summary>
    public static int getItemCount(int type)
    {
        int result = 0;


        switch (type)
        {
            case 0:
                result = ItemCount1;
                break;
            case 1:
                result = ItemCount2;
                break;
            case 2:
                result = ItemCount3;
                break;
            case 3:
                result = ItemCount4;
                break;
            case 4:
                result = ItemCount5;
                break;
            case 5:
                result = ItemCount6;
                break;
            case 6:
                result = ItemCount7;
                break;
            case 7:
                result = ItemCount8;
                break;
            case 8:
                result = ItemCount9;
                break;
            case 9:
                result = ItemCount10;
                break;
            case 10:
                result = ItemCount11;
                break;
            case 11:
                result = ItemCount12;
                break;
            case 12:
                result = ItemCount13;
                break;
               


        }



        // A type outside 0 to 12, negatives included, matches no case and returns 0.
        return result;


    }
}
