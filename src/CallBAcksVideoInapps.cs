/*
 * Applies the results of rewarded videos, in-app purchases and promo codes to saved game state.
 * The shared static `GirlGameConfigs.currentRewardDetails` decides what a finished video grants.
 * Coins always go through `AddCoinsCallBack`, which updates the `TotalCoins` entry in PlayerPrefs.
 * Purchases are matched by product id against `GirlGameConfigs.mee.skus`, then write unlocks or
 * coin totals to PlayerPrefs. Scene checks and rotation-ad hooks only read or log state.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using Prime31;



public class CallBAcksVideoInapps : MonoBehaviour
{



    /// <summary>
    /// Returns at once when the video was not watched fully, so a partial view grants nothing.
    /// Otherwise it acts on the current reward type.
    /// </summary>
    public  void VideoWatchedCallBacks(bool watchedFully=true)
    {



        Debug.LogError("VideoWatchedCallBacks="+watchedFully);

        if(!watchedFully)
        {
            return ;
        }


        if (GirlGameConfigs.currentRewardDetails == GTARewardType.None)
        {
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);
            
        }
        else if (GirlGameConfigs.currentRewardDetails == GTARewardType.videoRewardCoinsDouble)
        {
            // Doubles the base reward, so with `videoRewardCoinsToAdd` of 100, 200 coins are
            // added.
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd*2);
        }
        else if((GirlGameConfigs.currentRewardDetails == GTARewardType.unlockWeapon)||
                (GirlGameConfigs.currentRewardDetails == GTARewardType.unlockmissions)||
                (GirlGameConfigs.currentRewardDetails == GTARewardType.fullhealthresume)||
                (GirlGameConfigs.currentRewardDetails == GTARewardType.doublescore)||
                (GirlGameConfigs.currentRewardDetails == GTARewardType.x2coins))
        {

        }
        else if(GirlGameConfigs.currentRewardDetails == GTARewardType.savechar)
        {
            // These reward types hand off to `Tween_LF.myScript`, which must be assigned before a
            // video of that type finishes.
            Tween_LF.myScript.AfterSaveChar();
        }
        else if(GirlGameConfigs.currentRewardDetails == GTARewardType.addarrows)
        {
            Tween_LF.myScript.AfterAddingArrows();
        }
        else if(GirlGameConfigs.currentRewardDetails == GTARewardType.addtime)
        {
            Tween_LF.myScript.AfterAddingTime();
        }

    }


    /// <summary>
    /// Compares the product id against `skus` in order, so reaching index 7 needs at least eight
    /// entries, or indexing throws.
    /// </summary>
    public void InappSuccessCallBacks(GooglePurchase purchase)
    {

        Debug.LogError("InappSuccessCallBacks");


        if (purchase.productId == GirlGameConfigs.mee.skus[0]) {

            Debug.Log("Removed Ads.done.");
            // Saves the flag for later sessions and sets the static flag so the current session
            // reacts at once.
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");
            GirlGameConfigs.no4Popups = true;
        }  else if(purchase.productId == GirlGameConfigs.mee.skus[1])
        {
            // `SetInt` replaces the stored level count with 40 rather than adding to it.
            PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 40);
            Debug.Log("Unlock your product here");

        }else if(purchase.productId == GirlGameConfigs.mee.skus[2])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, "11111");
            Debug.Log("unlock all cars");
        }else if(purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, "11111");
            PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 40);
        }
        else if(purchase.productId == GirlGameConfigs.mee.skus[4])
        {
            Debug.Log("Unlock your product here");
            // Coin packs add to the saved total: 1000 stored plus this pack gives 21000.
            PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + 20000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[5])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + 30000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[6])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + 50000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[7])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + 150000);
        }

        else if (purchase.productId == GirlGameConfigs.discountID)
        {
            Debug.Log("Unlock Pro.done............Discount Rewards hear");


        }

    }



    public static bool isPlayer_In_Ingame()
    {
    
        Debug.LogError("isPlayer_In_Ingame Working?");

        // Exact, case-sensitive match on the active scene's name.
        if (SceneManager.GetActiveScene().name == "Game_Theme_1")
            return true;
        else
            return false;

    }



    /// <summary>
    /// Both rotation-ad hooks only log the current page type.
    /// </summary>
    public void showRotationAds_Start()
    {
        Debug.Log("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
    }


    public void showRotationAds_End()
    {
       
        Debug.Log("showRotationAds_End = " + GirlGameConfigs.currentPageType);

    }


    public  void AddCoinsCallBack(int addedcoins)
    {

        
        GirlGameConfigs.jarToast("Coins added... " + addedcoins);
        // A missing key reads as 0, so the first grant of 50 stores 50.
        PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + addedcoins);



    }


    public void onPromoCodeCallBack(string data)
    {
        if (data == "yes")
        {
            // The key is marked "Used" on first success, so a later "yes" gets the already-used
            // toast.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
            {
                PlayerPrefs.SetString("IsPromocodeUsed", "Used");

                GirlGameConfigs.jarToast("Successfully Promo Code activated..!");

                AddCoinsCallBack(0);

                
            }
            else
            {
                GirlGameConfigs.jarToast("Promo Code already used..!");
            }
        }
        else
        {
            GirlGameConfigs.jarToast("Promo Code Invalid..!");
        }

        // Evaluated separately from the checks above, so this string first gets the invalid toast,
        // then unlocks levels.
        if (data == "YOUR_UNLOCK_CODE")
        {
            PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 550);
            GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");
        }
    }


}
