/*
 * Shows Unity Ads videos; for the rewarded one, only a Finished result adds Rewarded_Ad_Money to
 * the GameManager on the same object and saves, while a skipped or failed view changes nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour {
    public int Rewarded_Ad_Money;

    public void ShowAd() {
        Advertisement.Show("video");
    }

    public void ShowRewardedAd() {
        ShowOptions options = new ShowOptions();
        options.resultCallback = Rewarded_Ad_Result;
        Advertisement.Show("rewardedVideo", options);
    }

    void Rewarded_Ad_Result(ShowResult result) {
        if (result == ShowResult.Finished) {
            GetComponent<GameManager>().Player_Money = GetComponent<GameManager>().Player_Money + Rewarded_Ad_Money;
            GetComponent<GameManager>().Save_Game();
        }
    }
}
