/*
 * Plays each feature end to end through Run's command strings and checks the scene (texts, shown
 * objects, button states, playing sounds) along with PlayerPrefs. Many tests write dataControl or
 * Dog fields directly to skip the earning steps. Restart and LeftHoursAgo reopen the same prefs
 * file, so a value checked after them must have been stored, not just held in memory.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job of the game, played through the example's commands.
/// </summary>
public class JobTests : Game
{
    [Fact]
    public void StartLoadsSavedStateAndShowsHud()
    {
        // From a fresh file, two cheat calls leave attention and gold both at 20. The extra 0.5
        // then shows as 20.50, so the attention text keeps two decimals.
        Run("dataControl CheatCode", "dataControl CheatCode");
        Data.Attention += 0.5f;
        Data.Toy = 1;
        Data.HaveMix = 1;
        Run("Option ClickSave");
        Restart();

        Assert.Equal("20.50", Get<Text>("Canvas/Attention").text);
        Assert.Equal("20", Get<Text>("Canvas/Gold").text);
        Assert.True(Shown("Toy1"));
        Assert.True(Shown("Canvas/Dogs/Mix"));
        Assert.True(Get<AudioSource>("Bgm").isPlaying);
    }

    [Fact]
    public void AttentionRisesEveryMakeLoveTime()
    {
        // The first rise lands after 9.6 s of waiting and by 9.8 s. It is stored in PlayerPrefs at
        // once, with no ClickSave.
        Run("wait 9.6");
        Assert.Equal(0f, Data.Attention);

        Run("wait 0.2");
        Assert.Equal(1f, Data.Attention);
        Assert.Equal(1f, PlayerPrefs.GetFloat("Attention"));
        Assert.True(Get<AudioSource>("AttentionUpSound").isPlaying);
    }

    [Fact]
    public void DogDropsDungThatATapTurnsIntoGold()
    {
        Dog dog = NamedDog("Mix");
        // Fifteen seconds give exactly one dung, under the dog's own parent and 20 to 40 units to
        // its left.
        Run("wait 15");
        GameObject dung = Program.Find("Dung(Clone)").Single();
        Assert.Equal(dog.transform.parent, dung.transform.parent);
        Assert.InRange(dung.transform.position.x - dog.transform.position.x, -40, -20);
        float attention = Data.Attention;

        // One tap pays 1 gold and 0.3 attention and bumps the click and earn counts, yet the dung
        // stays shown until another 0.2 s passes.
        Run("Dung(Clone) ClickDung");
        Assert.Equal(1, Data.Gold);
        Assert.Equal(attention + 0.3f, Data.Attention, 4);
        Assert.Equal(1, Data.DungClickCount);
        Assert.Equal(1, Data.GoldEarnCount);
        Assert.Equal(0.3f, Data.AttentionEarnCount, 4);
        Assert.Equal(1, PlayerPrefs.GetInt("Gold"));
        Assert.True(Shown("Dung(Clone)"));

        Run("wait 0.2");
        Assert.False(Shown("Dung(Clone)"));
    }

    [Fact]
    public void StoreSpendsGoldAndShowsWhatIsBought()
    {
        Data.Gold = 40;
        // From 40 gold, the toy, the toilet and one snack purchase cost 23 in all, and one
        // BuySnack adds 3 snacks. The toilet button goes off after a single toilet, while the toy
        // button stays on at 1 of 3.
        Run("wait 0.1", "Store BuyToy", "Store BuyToilet", "Store BuySnack");

        Assert.Equal(17, Data.Gold);
        Assert.True(Shown("Toy1"));
        Assert.True(Shown("Toilet"));
        Assert.Equal("1/3", Get<Text>("ToyLimitTxt").text);
        Assert.Equal("3/10", Get<Text>("SnackLimitTxt").text);
        Assert.Equal(3, Data.SnackBuyCount);
        Assert.Equal(1, PlayerPrefs.GetInt("Toy"));
        Assert.False(Get<Button>("ToiletB").interactable);
        Assert.True(Get<Button>("ToyB").interactable);
    }

    [Fact]
    public void FurnitureGivesAttentionAndKeepsItsSpot()
    {
        Data.Gold = 5;
        // Five gold buys the toy, which then adds 0.1 attention within 5 s and shows that amount
        // on its IncreaseLove text.
        Run("wait 0.1", "Store BuyToy", "wait 5");
        Assert.Equal(0.1f, Data.Attention, 4);
        Assert.Equal("0.1", Get<Text>("Toy1/IncreaseLove").text);

        // The mouse command places the pointer that the drag reads. Only ClickSave followed by
        // Restart proves that SaveItemLocation's spot was stored.
        Run("mouse 500 900", "Toy1 OnMouseDrag", "Toy1 SaveItemLocation");
        Assert.Equal(140f, Get<Item>("Toy1").transform.position.x);
        Run("Option ClickSave");
        Restart();
        Vector3 spot = Get<Item>("Toy1").transform.position;
        Assert.Equal((140f, 260f), (spot.x, spot.y));
    }

    [Fact]
    public void AdoptingShowsTheDogOnce()
    {
        Run("AdaptControl ClickTakeMix");

        Assert.Equal(1, Data.HaveMix);
        Assert.Equal(1, Data.AdaptCount);
        Assert.True(Get<AudioSource>("AdaptCompleteSound").isPlaying);
        Assert.Equal("입양완료!", Get<Text>("MixTakeTxt").text);
        Assert.False(Get<Button>("MixTakeB").interactable);
        Assert.True(Shown("Canvas/Dogs/Mix"));
    }

    [Fact]
    public void NamingSavesTheNameAndClosesTheField()
    {
        Run("AdaptControl ClickTakeMix", "Mix SaveDogName");
        Assert.True(Shown("Mix/NameField"));
        Assert.Equal(0, PlayerPrefs.GetInt("MixHaveName"));

        Run("type Mix/NameField Bori", "Mix SaveDogName");
        Assert.Equal("Bori", Get<Text>("Mix/Name").text);
        Assert.False(Shown("Mix/NameField"));
        Restart();
        Assert.Equal("Bori", Get<Text>("Mix/Name").text);
        Assert.False(Shown("Mix/NameField"));
    }

    [Fact]
    public void HoldingOpensTheMenuAndCareRaisesLove()
    {
        // Clicking an unnamed dog opens no menu, but after naming, holding it through 0.4 s does.
        Run("AdaptControl ClickTakeMix", "Mix ClickDog");
        Assert.False(Shown("Mix/Interact"));

        Run("type Mix/NameField Bori", "Mix SaveDogName", "Mix HoldingDog", "wait 0.4");
        Assert.True(Shown("Mix/Interact"));

        // A hug takes exactly 1 attention for 0.1 love and closes the menu. AttentionEarnCount
        // ends at 1 even though this attention was assigned, not earned.
        Data.Attention = 1;
        Run("Mix ClickHug");
        Assert.Equal(0f, Data.Attention);
        Assert.Equal(0.1f, Get<Dog>("Mix").HaveLove);
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("MixLove"));
        Assert.Equal(1f, Data.AttentionEarnCount);
        Assert.Equal("+0.1", Get<Text>("Mix/React").text);
        Assert.False(Shown("Mix/Interact"));
    }

    [Fact]
    public void CareMakesTheDogBarkAndTalk()
    {
        NamedDog("Mix");
        Data.Attention = 1;
        Run("Mix ClickHug");

        Assert.True(Get<AudioSource>("CuteBark").isPlaying);
        Assert.Contains(Get<Text>("Mix/TalkingBox/Bubble").text, new[] { "목이 아파.", "무서워.", "살려주세요.." });
        Run("wait 2.4");
        Assert.False(Shown("Mix/TalkingBox/Bubble"));
    }

    [Fact]
    public void InformationShowsNameStoryLoveAndMood()
    {
        NamedDog("Mix").HaveLove = 40;
        Run("Mix ClickInfo");

        Assert.Equal("Bori", Get<Text>("Information/Name").text);
        Assert.Contains("믹스견이라는 이유로 유기된 Bori", Get<Text>("Information/Story").text);
        Assert.Equal(40f, Get<Slider>("Information/Love").value);
        Assert.Equal("40/100", Get<Text>("Information/LoveText").text);
        Assert.Equal("〃몸은 괜찮지만 아무것도 하기싫어.〃", Get<Text>("Information/Mood").text);
    }

    [Fact]
    public void LoveBandsChangeTheDogsLooks()
    {
        // One frame after love reaches 31, every Martise part uses its second sprite set, and
        // after 81 its third. For Bigle only the three legs are checked.
        Dog dog = NamedDog("Martise");
        dog.HaveLove = 31;
        Run("wait 0.1");
        foreach (string part in new[] { "Head", "Head2", "Body", "SitBody", "Tail", "BFLeg", "BBLeg", "LFLeg", "FBLeg" })
        {
            Assert.Equal("Martise " + part + " 2", Get<SpriteRenderer>("Martise/DogSprite/" + part).sprite.name);
        }

        dog.HaveLove = 81;
        Run("wait 0.1");
        Assert.Equal("Martise Head 3", Get<SpriteRenderer>("Martise/DogSprite/Head").sprite.name);
        Assert.Equal("Martise LFLeg 3", Get<SpriteRenderer>("Martise/DogSprite/LFLeg").sprite.name);

        NamedDog("Bigle").HaveLove = 31;
        Run("wait 0.1");
        foreach (string part in new[] { "BBLeg", "LFLeg", "FBLeg" })
        {
            Assert.Equal("Bigle " + part + " 2", Get<SpriteRenderer>("Bigle/DogSprite/" + part).sprite.name);
        }
    }

    [Fact]
    public void DogWandersAndFollowsADrag()
    {
        // With RandomRange forced to 1, the dog steps 0.2 left in 0.1 s, mirrors its sprite to
        // face left and triggers the walk. 2.7 s later it has chosen 4 and gone idle.
        Dog dog = NamedDog("Mix");
        dog.RandomRange = 1;
        float x = dog.transform.position.x;
        Run("wait 0.1");
        Assert.Equal(x - 0.2f, dog.transform.position.x, 3);
        Assert.Equal(-1f, dog.transform.Find("DogSpr").localScale.x);
        Assert.Equal("DogWalk", Get<Animator>("Mix/DogSpr").LastTrigger);

        Run("wait 2.7");
        Assert.Equal(4, dog.RandomRange);
        Assert.Equal("DogIdle", Get<Animator>("Mix/DogSpr").LastTrigger);

        Run("mouse 500 900", "Mix DogDrag", "Mix DogDrop");
        Assert.Equal((140f, 260f), (dog.transform.position.x, dog.transform.position.y));
    }

    [Fact]
    public void HospitalCuresAndEachIllnessIsSavedOnItsOwn()
    {
        Dog dog = NamedDog("Mix");
        Data.Gold = 5;
        // Opening the hospital lifts the dog to y 300, and a fresh Mix lists a mild bruise and a
        // severe fever.
        Run("Mix ClickHospitel");
        Assert.Equal(300f, dog.transform.position.y);
        Assert.Equal("Bori", Get<Text>("Hospitel/DogNameTxt").text);
        Assert.Equal("멍:경증", Get<Text>("Hospitel/BruiseTxt").text);
        Assert.Equal("고열:심각", Get<Text>("Hospitel/FeverTxt").text);
        Assert.True(Get<Button>("BruiseCureB").interactable);

        // The bruise cure takes all 5 gold and pays 0.1 attention. After Restart the bruise reads
        // 2 and the fever is still 5, each illness keeping its own value.
        Run("Hospitel ClickCureBruise");
        Assert.Equal(0, Data.Gold);
        Assert.Equal(0.1f, Data.Attention, 4);
        Assert.Equal(1, Data.BruiseUseCount);
        Assert.Equal("멍:안정필요", Get<Text>("Hospitel/BruiseTxt").text);
        Run("Hospitel Close");
        Assert.False(Shown("Hospitel"));
        Assert.InRange(dog.transform.position.y, -0.2f, 0.2f);

        Restart();
        dog = Get<Dog>("Mix");
        Assert.Equal((0, 0, 5, 0, 2), (dog.HaveSkinill, dog.Haveparasite, dog.HaveFever, dog.HaveEyeill, dog.Bruise));
    }

    [Fact]
    public void FullAchievementPaysOnce()
    {
        // A count of 100 completes the dung achievement. The claim pays 30 attention and stores
        // DungClear at once.
        Data.DungClickCount = 100;
        Run("wait 0.1");
        Assert.Equal("똥치우기:100/100", Get<Text>("Dung/Progress").text);
        Assert.True(Get<Button>("Dung/RewardB").interactable);

        Run("CollectControl ClickDungB");
        Assert.Equal(30f, Data.Attention);
        Assert.Equal("완료!", Get<Text>("Dung/RewardB/Text").text);
        Assert.False(Get<Button>("Dung/RewardB").interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("DungClear"));
    }

    [Fact]
    public void EventBannerPaysOnceAndStaysHidden()
    {
        // Attention 30 raises the attention event, and its claim pays 50 gold. After Restart, with
        // no ClickSave, both the 30 attention and the hidden banner remain.
        Data.Attention = 30;
        Run("wait 0.1");
        Assert.True(Shown("AttentionEventObj"));

        Run("EventControl ClickAttentionEvent");
        Assert.Equal(50, Data.Gold);
        Assert.False(Shown("AttentionEventObj"));
        Restart();
        Assert.Equal(30f, Data.Attention);
        Assert.False(Shown("AttentionEventObj"));
    }

    [Fact]
    public void FinishedAdPaysOneRewardThenCoolsDown()
    {
        // A finished ad pays exactly one of 10 attention, 5 snacks or 30 gold. The sum counts
        // matches, so any one of the three passes.
        Run("Commercial ShowRewardedAd");
        Assert.True(Shown("Commercial/Panel/Reward"));
        int paid = (Data.Attention == 10 ? 1 : 0) + (Data.SneckItem == 5 ? 1 : 0) + (Data.Gold == 30 ? 1 : 0);
        Assert.Equal(1, paid);

        // Closing the reward starts a two-minute cooldown: 01:59 at once, then 00:00 with the
        // button back on after 120 s.
        Run("Commercial ClickRewardB");
        Assert.False(Shown("Commercial/Panel"));
        Assert.Equal("01:59", Get<Text>("AdButton/Time").text);
        Assert.False(Get<Button>("AdButton").interactable);
        Run("wait 120");
        Assert.Equal("00:00", Get<Text>("AdButton/Time").text);
        Assert.True(Get<Button>("AdButton").interactable);
    }

    [Fact]
    public void TimeAwayPaysAttentionAndDroppings()
    {
        // Pausing writes the prefs file, as the isFirststart line shows. LeftHoursAgo can only
        // rewrite a leave time already in that file.
        Assert.True(Shown("FirststartObj"));
        Run("TimeCheckControl FirstAdapt");
        Assert.False(Shown("FirststartObj"));
        Host.Pause(true);
        Assert.Contains("int\tisFirststart\t1", File.ReadAllLines(PrefsFile));

        // Being away 2.5 hours pays 2 attention and 6 droppings, and the panel reports +2 and 2 h
        // 30 min spent.
        LeftHoursAgo(2.5);
        Assert.Equal(2f, Data.Attention);
        Assert.Equal(6, Program.Find("Dung(Clone)").Length);
        Assert.Equal("접속 보상:+2", Get<Text>("TimeCheckP/Text").text);
        Assert.StartsWith("흐른시간은2 시간 30 분", Get<Text>("SpentTimeTxt").text);
        Run("TimeCheckControl CloseTimeCheckpB");
        Assert.False(Shown("TimeCheckP"));
    }

    [Fact]
    public void OptionsOpenPagesAndQuitKeepsTheState()
    {
        // Opened pages are read from the console as lines starting with open: first the cafe, then
        // a store listing.
        StringWriter printed = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(printed);
        Run("Option ClickCafe", "Option ClickReview");
        Console.SetOut(console);
        string[] opened = printed.ToString().Split('\n').Where(line => line.StartsWith("open ")).ToArray();
        Assert.Equal(2, opened.Length);
        Assert.Contains("cafe", opened[0]);
        Assert.Contains("/store/apps/details?id=", opened[1]);

        Data.Gold = 7;
        // Quit only sets Host.Quitting. A new start on the same file keeps the saved 7 gold and no
        // longer shows the first-start panel.
        Run("Option ClickSave", "Option ClickQuitB");
        Assert.True(Host.Quitting);
        Program.Start(PrefsFile);
        Assert.Equal(7, Data.Gold);
        Assert.False(Shown("FirststartObj"));
    }
}
