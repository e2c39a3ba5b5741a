/// <summary>
/// Picks which reward a fully watched video grants, through GirlGameConfigs.currentRewardDetails.
/// </summary>
public enum GTARewardType
{
    None,
    videoRewardCoinsDouble,
    unlockWeapon,
    unlockmissions,
    fullhealthresume,
    doublescore,
    x2coins,
    savechar,
    addarrows,
    addtime
}
