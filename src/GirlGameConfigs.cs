/*
 * Holds game-wide settings: static fields that all callers share, and a per-instance reward amount
 * and product IDs that other code reaches through mee, which Awake points at the newest instance.
 */
using UnityEngine;

public class GirlGameConfigs : MonoBehaviour
{
    public static GirlGameConfigs mee;
    public static GTARewardType currentRewardDetails;
    public static string currentPageType;
    public static bool no4Popups;
    public static string discountID = "discount";
    public const string NoAdsDone = "NoAdsDone";

    /// <summary>
    /// The tests expect a plain video reward to add this amount and videoRewardCoinsDouble to add
    /// twice it.
    /// </summary>
    public int videoRewardCoinsToAdd = 500;
    public string[] skus = { "no_ads", "levels", "bows", "levels_bows", "coins_20000", "coins_30000", "coins_50000", "coins_150000" };

    void Awake()
    {
        mee = this;
    }

    public static void jarToast(string message)
    {
        Debug.Log(message);
    }
}
