/*
 * Static level checks: level 1 counts for both bag sets, level 3 only for the B set.
 */
using System.Xml.Serialization;
using UnityEngine;

public class GlobalConst : MonoBehaviour
{
    public static bool IsABagLevel(int level)
    {
        if (level == 1) return true;

        return false;
    }

    public static bool IsBBagLevel(int level)
    {
        if (level == 1 || level == 3) return true;

        return false;
    }
}
