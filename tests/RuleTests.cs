/*
 * Pins the thresholds behind the features. Each case is set up by writing dataControl, Dog or
 * control fields directly and then driving one command. The theories carry the worked values:
 * store caps, adoption prices per breed, each care's cost and love, cure prices and the time-away
 * tiers. Values that must last are checked again after ClickSave and Restart.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: prices, caps, bands, branches and what a new start loads.
/// </summary>
public class RuleTests : Game
{
    static bool On(string button)
    {
        return Get<Button>(button).interactable;
    }

    [Fact]
    public void StoreButtonsNeedTheGoldAndRoomUnderTheCapAndAnOffOrHiddenOnePaysNothing()
    {
        // With 4 gold the snack is affordable and the toy is not. Clicking that off button, and an
        // event that is not shown, leaves gold and toys unchanged.
        Data.Gold = 4;
        Run("wait 0.1");
        Assert.False(On("ToyB"));
        Assert.True(On("SnackB"));
        Run("Store BuyToy", "EventControl ClickAttentionEvent");
        Assert.Equal((4, 0), (Data.Gold, Data.Toy));

        // With 100 gold, price decides nothing, so the off buttons mark the caps reached: 3 toys,
        // 3 Cousion, 2 houses, 1 toilet, 10 snacks and 10 brushes. Toy2 at 2 and shampoo at 9 stay
        // on.
        Data.Gold = 100;
        (Data.Toy, Data.Toy2, Data.Cousion, Data.House, Data.Toilet) = (3, 2, 3, 2, 1);
        (Data.SneckItem, Data.ShampooItem, Data.BrushItem) = (10, 9, 10);
        Run("wait 0.1");
        Assert.Equal(
            new[] { false, true, false, false, false, true, false, false },
            new[] { "ToyB", "Toy2B", "CousionB", "HouseB", "SnackB", "ShampooB", "BrushB", "ToiletB" }.Select(On));
        Assert.Equal("2/2", Get<Text>("HouseLimitTxt").text);
        Assert.Equal("9/10", Get<Text>("ShampooLimitTxt").text);
    }

    [Theory]
    [InlineData("Mix", 0)]
    [InlineData("Martise", 60)]
    [InlineData("Bigle", 80)]
    [InlineData("Pome", 120)]
    [InlineData("Jindo", 180)]
    [InlineData("Welci", 250)]
    public void AdoptionCostsItsPriceAndHappensOnce(string breed, float price)
    {
        // Attention 0.5 under the price adopts nothing. Price plus 10 adopts once, and the repeat
        // click neither charges nor counts again, leaving exactly 10.
        FieldInfo adopted = typeof(dataControl).GetField("Have" + breed);
        Data.Attention = price - 0.5f;
        Run("AdaptControl ClickTake" + breed);
        Assert.Equal(0, adopted.GetValue(Data));

        Data.Attention = price + 10;
        Run("wait 0.1", "AdaptControl ClickTake" + breed, "AdaptControl ClickTake" + breed);
        Assert.Equal(1, adopted.GetValue(Data));
        Assert.Equal(10f, Data.Attention);
        Assert.Equal(1, Data.AdaptCount);
        Assert.True(Shown("Canvas/Dogs/" + breed));
        Assert.Equal("입양완료!", Get<Text>(breed + "TakeTxt").text);
    }

    /// <summary>
    /// Worked values from 5 attention: Rub costs 2 for 0.2 love and uses no item (6 of 6 left).
    /// Snack costs 1.5 for 0.3 and one snack. Shampoo costs 1 for 0.6 and one shampoo. Brush costs
    /// 0.5 for 0.8 and one brush.
    /// </summary>
    [Theory]
    [InlineData("ClickRub", 2f, 0.2f, 6, 0, 0)]
    [InlineData("ClickSnack", 1.5f, 0.3f, 5, 1, 0)]
    [InlineData("ClickShampoo", 1f, 0.6f, 5, 0, 1)]
    [InlineData("ClickBrush", 0.5f, 0.8f, 5, 0, 0)]
    public void EachCareCostsItsPriceAndGivesItsLove(string care, float cost, float love, int itemsLeft, int snacksUsed, int shampoosUsed)
    {
        NamedDog("Mix");
        Data.Attention = 5;
        (Data.SneckItem, Data.ShampooItem, Data.BrushItem) = (2, 2, 2);
        Run("Mix " + care);

        Assert.Equal(5 - cost, Data.Attention, 4);
        Assert.Equal(love, PlayerPrefs.GetFloat("MixLove"), 4);
        Assert.Equal(itemsLeft, Data.SneckItem + Data.ShampooItem + Data.BrushItem);
        Assert.Equal((snacksUsed, shampoosUsed), (PlayerPrefs.GetInt("SnackUseCount"), PlayerPrefs.GetInt("ShampooUseCount")));
    }

    /// <summary>
    /// Each case fails either on attention just under the cost or on having no item at 5 attention.
    /// Nothing is charged and no love is given, and the notice is still up at 0.7 s and gone by 0.8
    /// s.
    /// </summary>
    [Theory]
    [InlineData("ClickHug", 0.9f, 1, "애정이 부족해.")]
    [InlineData("ClickRub", 1.9f, 1, "애정이 부족해.")]
    [InlineData("ClickSnack", 1.4f, 1, "애정 또는 간식이 부족해.")]
    [InlineData("ClickSnack", 5f, 0, "애정 또는 간식이 부족해.")]
    [InlineData("ClickShampoo", 0.9f, 1, "애정 또는 샴푸가 부족해.")]
    [InlineData("ClickShampoo", 5f, 0, "애정 또는 샴푸가 부족해.")]
    [InlineData("ClickBrush", 0.4f, 1, "애정 또는 브러쉬가 부족해.")]
    [InlineData("ClickBrush", 5f, 0, "애정 또는 브러쉬가 부족해.")]
    public void CareWithoutEnoughShowsTheNoticeForASecond(string care, float attention, int items, string notice)
    {
        Dog dog = NamedDog("Mix");
        Data.Attention = attention;
        (Data.SneckItem, Data.ShampooItem, Data.BrushItem) = (items, items, items);
        Run("Mix " + care);

        Assert.Equal(notice, Get<Text>("Announce").text);
        Assert.Equal((attention, 0f), (Data.Attention, dog.HaveLove));
        Run("wait 0.7");
        Assert.True(Shown("Announce"));
        Run("wait 0.1");
        Assert.False(Shown("Announce"));
    }

    [Fact]
    public void HoldingLessThanHalfASecondOrAnUnnamedDogOpensNothing()
    {
        // HaveMix set directly leaves the dog nameless, so holding opens nothing. Once the dog is
        // named, letting go at 0.2 s opens nothing either.
        Data.HaveMix = 1;
        Run("wait 0.1", "Mix HoldingDog", "wait 1");
        Assert.False(Shown("Mix/Interact"));

        Run("type Mix/NameField Bori", "Mix SaveDogName", "Mix HoldingDog", "wait 0.2", "Mix EndHoldDog", "wait 1");
        Assert.False(Shown("Mix/Interact"));
    }

    [Theory]
    [InlineData("Jindo")]
    [InlineData("Welci")]
    public void BigBreedsBarkDeep(string breed)
    {
        NamedDog(breed);
        Data.Attention = 1;
        Run(breed + " ClickHug");
        Assert.True(Get<AudioSource>("BigDogBark").isPlaying);
        Assert.False(Get<AudioSource>("CuteBark").isPlaying);
    }

    [Fact]
    public void LoveBandsOfMoodLooksAndTalkEndAtTheirUpperBound()
    {
        Dog dog = NamedDog("Martise");
        (float love, string mood, string head)[] bands =
        {
            (30f, "〃저리가.. 내버려둬...〃", "Martise Head 1"),
            (30.5f, "〃좋긴한데.. 또 버려지지 않을까?〃", "Martise Head 2"),
            (80f, "〃좋긴한데.. 또 버려지지 않을까?〃", "Martise Head 2"),
            (80.5f, "〃짱조아!!! 주인님 최고양!!〃", "Martise Head 3"),
        };
        // Each band ends at its upper bound: 30 is still band 1, 30.5 and 80 are band 2, and 80.5
        // is band 3, for the mood text and the head sprite alike.
        foreach ((float love, string mood, string head) in bands)
        {
            dog.HaveLove = love;
            Run("Martise ClickInfo");
            Assert.Equal(mood, Get<Text>("Information/Mood").text);
            Assert.Equal(head, Get<SpriteRenderer>("Martise/DogSprite/Head").sprite.name);
        }

        // Talk switches between love 10 and 10.5, so the lowest talk band also includes 10.
        dog.HaveLove = 10;
        Run("Martise/TalkingBox DogTalkStat");
        Assert.Contains(Get<TalkingBox>("Martise/TalkingBox").DogTalkTxt.text, new[] { "꺼져!", "안무섭거든?", "저리가!" });
        dog.HaveLove = 10.5f;
        Run("Martise/TalkingBox DogTalkStat");
        Assert.Contains(Get<TalkingBox>("Martise/TalkingBox").DogTalkTxt.text, new[] { "내가 믿을줄알아?", "흥.", "만지게는 해줄게." });
    }

    [Theory]
    [InlineData("SkinCureB", "HaveSkinill", "ClickCureSkinill", 10, 0.2f, "SkinkillUseCount")]
    [InlineData("ParasiteCureB", "Haveparasite", "ClickCureParasite", 20, 0.4f, "ParasiteUseCount")]
    [InlineData("FeverCureB", "HaveFever", "ClickCureFever", 10, 0.2f, "FeverUseCount")]
    [InlineData("EyeillCureB", "HaveEyeill", "ClickCureEyeill", 15, 0.2f, "EyeillUseCount")]
    [InlineData("BruiseCureB", "Bruise", "ClickCureBruise", 5, 0.1f, "BruiseUseCount")]
    public void CureNeedsTheIllnessAndItsPrice(string button, string illness, string cure, int price, float attention, string count)
    {
        // At level 1 and one gold short, the cure button is off. At the exact price the cure
        // spends all the gold, pays the listed attention, drops the level to 0, counts one use and
        // stores 0 under MixDisease plus the field name; the -1 default shows the key was written.
        Dog dog = NamedDog("Mix");
        FieldInfo level = typeof(Dog).GetField(illness);
        level.SetValue(dog, 1);
        Data.Gold = price - 1;
        Run("Mix ClickHospitel");
        Assert.False(On(button));

        Data.Gold = price;
        Run("wait 0.1");
        Assert.True(On(button));
        Run("Hospitel " + cure);
        Assert.Equal((0, attention, 0), (Data.Gold, Data.Attention, level.GetValue(dog)));
        Assert.Equal(1, PlayerPrefs.GetInt(count));
        Assert.Equal(0, PlayerPrefs.GetInt("MixDisease" + illness, -1));
        Assert.False(On(button));
    }

    [Fact]
    public void ClaimedAchievementStaysDoneAfterANewStart()
    {
        // Ten adoptions complete that achievement. The claim pays 30 gold, and its done state
        // reloads after Restart.
        Data.AdaptCount = 10;
        Run("wait 0.1", "CollectControl ClickAdaptB");
        Assert.Equal(30, Data.Gold);
        Restart();

        Assert.Equal("입양:10/10", Get<Text>("Adapt/Progress").text);
        Assert.Equal("완료!", Get<Text>("Adapt/RewardB/Text").text);
        Assert.False(On("Adapt/RewardB"));
    }

    [Theory]
    [InlineData("Skipped")]
    [InlineData("Failed")]
    public void UnfinishedAdPaysNothing(string result)
    {
        // Skipped and failed results pay nothing and show no reward panel.
        Run("Commercial HandleShowResult " + result);
        Assert.Equal((0f, 0, 0), (Data.Attention, Data.SneckItem, Data.Gold));
        Assert.False(Shown("Commercial/Panel/Reward"));
    }

    [Theory]
    [InlineData(0.9, 0, 0)]
    [InlineData(1.5, 1, 3)]
    [InlineData(3.5, 3, 8)]
    [InlineData(4.5, 4, 10)]
    [InlineData(5.5, 10, 12)]
    public void TimeAwayPaysByItsTier(double hours, float attention, int droppings)
    {
        // LeftHoursAgo only rewrites an OldTime line already in the file, so the file must hold
        // one before it is called. Below 1 h nothing is paid and no panel shows; 1.5 h pays 1 and
        // 3 droppings, 3.5 h pays 3 and 8, 4.5 h pays 4 and 10, and 5.5 h pays 10 and 12.
        Restart();
        LeftHoursAgo(hours);
        Assert.Equal(attention, Data.Attention);
        Assert.Equal(droppings, Program.Find("Dung(Clone)").Length);
        Assert.Equal(droppings > 0, Shown("TimeCheckP"));
    }

    [Fact]
    public void DroppingsGoToTheToiletOnceOneIsOwned()
    {
        // Once a toilet is owned, the fifteen-second dung and the 3 time-away droppings for 1.5 h
        // all go under Toilet.
        NamedDog("Mix");
        Data.Gold = 15;
        Run("wait 0.1", "Store BuyToilet", "wait 15");
        Assert.Equal("Toilet", Program.Find("Dung(Clone)").Single().transform.parent.gameObject.name);

        Restart();
        LeftHoursAgo(1.5);
        Assert.Equal(3, Program.Find("Toilet/Dung(Clone)").Length);
    }

    [Fact]
    public void EverySavedValueComesBackAfterANewStart()
    {
        Dog dog = NamedDog("Mix");
        CollectControl collect = Get<CollectControl>("CollectControl");
        // Every achievement but DungClear is marked claimed, and DungClear is claimed by clicking.
        // The toy event is claimed with 3 toys, so all five events read 2 after Restart.
        FieldInfo[] claims = typeof(CollectControl).GetFields().Where(f => f.Name.EndsWith("Clear")).ToArray();
        foreach (FieldInfo claim in claims)
        {
            claim.SetValue(collect, claim.Name == "DungClear" ? 0 : 1);
        }
        EventControl events = Get<EventControl>("EventControl");
        (events.isSnackEvent, events.isHouseEvent, events.isGoldEvent, events.isAttentionEvent) = (2, 2, 2, 2);
        (Data.DungClickCount, Data.Toy) = (100, 3);
        Run("wait 0.1", "CollectControl ClickDungB", "EventControl ClickToyEvent");
        // Love 12.5 plus the hug's 0.1 gives the 12.6 checked after Restart, and the bruise at 6
        // falls to 5 with one cure.
        dog.HaveLove = 12.5f;
        (dog.HaveSkinill, dog.Haveparasite, dog.HaveFever, dog.HaveEyeill, dog.Bruise) = (1, 2, 3, 4, 6);
        (Data.Attention, Data.Gold, Data.Toy) = (1, 10, 0);
        Run("Mix ClickHug", "Mix ClickHospitel", "Hospitel ClickCureBruise", "Hospitel Close");
        Run("Store BuyToy", "mouse 500 900", "Toy1 OnMouseDrag", "Toy1 SaveItemLocation");

        // Every int and float field of dataControl except MakeLoveTime gets a distinct value, i +
        // 2 or i + 2.5. Fields starting with Have and the furniture counts get 1 instead, and all
        // of them must reload unchanged.
        FieldInfo[] values = typeof(dataControl).GetFields()
            .Where(f => (f.FieldType == typeof(int) || f.FieldType == typeof(float)) && f.Name != "MakeLoveTime").ToArray();
        for (int i = 0; i < values.Length; i++)
        {
            bool shows = values[i].Name.StartsWith("Have") || new[] { "Toy", "Toy2", "Cousion", "House", "Toilet" }.Contains(values[i].Name);
            values[i].SetValue(Data, values[i].FieldType == typeof(int) ? (shows ? 1 : i + 2) : (object)(i + 2.5f));
        }
        object[] saved = values.Select(f => f.GetValue(Data)).ToArray();
        Run("Option ClickSave");
        Restart();

        Assert.Equal(saved, values.Select(f => f.GetValue(Data)));
        // Each claim is read from the CollectControl found after Restart.
        Assert.All(claims, claim => Assert.Equal(1, claim.GetValue(Get<CollectControl>("CollectControl"))));
        events = Get<EventControl>("EventControl");
        Assert.Equal((2, 2, 2, 2, 2), (events.isToyEvent, events.isSnackEvent, events.isHouseEvent, events.isGoldEvent, events.isAttentionEvent));
        dog = Get<Dog>("Mix");
        Assert.Equal(("Bori", 12.6f), (dog.DogNameTxt.text, dog.HaveLove));
        Assert.Equal((1, 2, 3, 4, 5), (dog.HaveSkinill, dog.Haveparasite, dog.HaveFever, dog.HaveEyeill, dog.Bruise));
        Vector3 spot = Get<Item>("Toy1").transform.position;
        Assert.Equal((140f, 260f), (spot.x, spot.y));
    }
}
