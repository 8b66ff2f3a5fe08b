/*
 * Runs a rewarded-video ad flow with a cooldown. ShowRewardedAd plays the ad through Unity Ads
 * once it is ready, and HandleShowResult grants a random reward only when the video finished. The
 * reward panel's button then starts a 120-second countdown. Update ticks that countdown down,
 * shows it as mm:ss and uses it to lock the ad button. Rewards are written into the shared
 * dataControl and saved at once.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;
 


public class Commercial : MonoBehaviour
{
    public dataControl dataControl;
    public GameObject ClickCommercial;
    public GameObject WatchCompleteObj;

    public GameObject CommercialP;
    public Image[] Images = new Image[3];
    public Text WatchCompleteTxt;
    public Image RewardImage;
    public float TimeSpan;
    public Text EndCommercialtimeTxt;

    private const string android_game_id = "YOUR_ANDROID_GAME_ID";
    private const string ios_game_id = "YOUR_IOS_GAME_ID";
    private const string rewarded_video_id = "rewardedVideo";

    public void WatchCompleteControl()
    {

        // Random.Range with int arguments excludes the maximum, so Gacha is 0 to 98; for example,
        // 45 lands in the second branch.
        int Gacha = Random.Range(0, 99);
        if (Gacha >= 0 && Gacha <= 30)
        {
            RewardImage.sprite = Images[0].sprite;
            WatchCompleteTxt.text = "보상으로 '관심도+10'을 받으셨습니다!";
            dataControl.Attention += 10f;
            // Each branch saves right after changing dataControl, so the reward survives a quit
            // before any later save.
            dataControl.Save();
            WatchCompleteObj.SetActive(true);


        }
        else if (Gacha > 30 && Gacha <= 60)
        {
            RewardImage.sprite = Images[1].sprite;
            WatchCompleteTxt.text = "보상으로 '간식+5'을 받으셨습니다!";
            dataControl.SneckItem += 5;
            dataControl.Save();
            WatchCompleteObj.SetActive(true);

        }
        else if (Gacha > 60 && Gacha <= 99)
        {
            RewardImage.sprite = Images[2].sprite;
            WatchCompleteTxt.text = "보상으로 '30G'을 받으셨습니다!";
            dataControl.Gold += 30;
            dataControl.Save();
            WatchCompleteObj.SetActive(true);

        }
    }
    public void ClickRewardB()
    {
        // The cooldown starts here, when the player closes the reward panel, not when the ad
        // begins.
        TimeSpan = 120f;
        WatchCompleteObj.SetActive(false);
        CommercialP.SetActive(false);
    }
    public void Update()
    {

        if (TimeSpan > 0)
        {
            TimeSpan = TimeSpan - Time.deltaTime;
            ClickCommercial.GetComponent<Button>().interactable = false;

        }
        // Subtracting deltaTime overshoots below zero on the last frame, so this clamps it and
        // unlocks the button. At exactly 0 neither branch runs, so at start the button keeps its
        // scene state.
        if (TimeSpan < 0)
        {
            TimeSpan = 0;

            ClickCommercial.GetComponent<Button>().interactable = true;
        }
        // With 75.4 seconds left, this gives 01:15.
        int minutes = Mathf.FloorToInt(TimeSpan / 60f);
        int seconds = Mathf.FloorToInt(TimeSpan % 60f);
        EndCommercialtimeTxt.text = minutes.ToString("00") + ":" + seconds.ToString("00");
    }



    void Start()
    {
        TimeSpan = 0;
        Initialize();
    }
    void Initialize()
    {
        Advertisement.Initialize(android_game_id);

    }
    // 보상형 광고 보여주기
    public void ShowRewardedAd()
    {

        // If no ad is ready the call does nothing, so no reward or cooldown follows.
        if (Advertisement.IsReady(rewarded_video_id))
        {
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(rewarded_video_id, options);

        }

    }

    // 결과 처리
    public void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // 광고 노출 완료 보상 지급 처리
                WatchCompleteControl();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:

                break;
        }
    }

}
