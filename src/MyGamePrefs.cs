/// <summary>
/// Holds the PlayerPrefs key strings; Unlckd_Levels is stored under "UnlockedL".
/// </summary>
public static class MyGamePrefs
{
    public const string TotalCoins = "TotalCoins";
    public const string Unlckd_Levels = "UnlockedL";
    public const string Unlckd_Bows = "Unlckd_Bows";
}
