// Does the host's part that Unity's scene file would: makes the one scene's objects and sets the
// references and values the inspector would hold. Missing art is blank placeholder sprites.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in one pass. Make creates each object from a slash path, parents it to
/// the object already recorded under the path's head and records it in made, so a parent must
/// always be made before its children, and Shared can hand one part to several dogs. Scripts get
/// their references either directly or by field name through reflection (Wire, Goal, the furniture
/// and body-part loops), so a renamed field makes GetField return null and the next call throw.
/// Build sends no messages; Program.Start calls Host.Load after it for Awake.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Maps each full path, such as "Canvas/Dogs/Mix", to its object; a repeated path points the
    /// entry at the newer object.
    /// </summary>
    static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

    /// <summary>
    /// The order sets each dog's place, and each name is both the child's name under Canvas/Dogs
    /// and the prefix of that dog's keys, so it must match the names Build looks up in made after
    /// the dog loop.
    /// </summary>
    static readonly string[] Breeds = { "Mix", "Martise", "Bigle", "Pome", "Jindo", "Welci" };

    /// <summary>
    /// Each name needs a dataControl field named name + "Obj"; Toy1 alone uses "Toy" for its X and
    /// Y key names.
    /// </summary>
    static readonly string[] Furniture =
    {
        "Toy1", "Toy2", "Toy3", "Toy21", "Toy22", "Toy23", "House1", "House2", "Cousion1", "Cousion2", "Cousion3", "Toilet"
    };

    /// <summary>
    /// Each part needs two DogSprite fields: part + "Spr" for the renderer's object, and the part
    /// itself, a Sprite array that must already exist, since MakeDog reads its Length and fills it.
    /// </summary>
    static readonly string[] BodyParts = { "Head", "Head2", "Body", "SitBody", "Tail", "BFLeg", "BBLeg", "LFLeg", "FBLeg" };

    /// <summary>
    /// The OnClick lists of the buttons that the scripts turn off or hide: each handler, and the
    /// field of its script that holds its button.
    /// </summary>
    public static readonly Dictionary<string, string> OnClick = new Dictionary<string, string>
    {
        ["BuyToy"] = "ToyB", ["BuyToy2"] = "Toy2B", ["Cousion"] = "CousionB", ["BuyHouse"] = "HouseB",
        ["BuySnack"] = "SnackB", ["BuyShampoo"] = "ShampooB", ["BuyBrush"] = "BrushB", ["BuyToilet"] = "ToiletB",
        ["ClickTakeMix"] = "MixTakeB", ["ClickTakeMartise"] = "MartiseTakeB", ["ClickTakeBigle"] = "BigleTakeB",
        ["ClickTakePome"] = "PomeTakeB", ["ClickTakeJindo"] = "JindoTakeB", ["ClickTakeWelci"] = "WelciTakeB",
        ["ClickCureSkinill"] = "SkinCureB", ["ClickCureParasite"] = "ParasiteCureB", ["ClickCureFever"] = "FeverCureB",
        ["ClickCureEyeill"] = "EyeillCureB", ["ClickCureBruise"] = "BruiseCureB",
        ["ClickDungB"] = "DungClickCountB", ["ClickGoldEarnB"] = "GoldEarnCountB", ["ClickAttentionEarnB"] = "AttentionEarnCountB",
        ["ClickSnackBuyB"] = "SnackBuyCountB", ["ClickShampooBuyB"] = "ShampooBuyCountB", ["ClickShampooUseCountB"] = "ShampooUseCountB",
        ["ClickSnackUseB"] = "SnackUseCountB", ["ClickEyeillUse"] = "EyeillUseCountB", ["ClickParasite"] = "ParasiteUseCountB",
        ["ClickBruiseB"] = "BruiseUseCountB", ["ClickSkinillB"] = "SkinkillUseCountB", ["ClickFeverB"] = "FeverUseCountB",
        ["ClickAdaptB"] = "AdaptCountB",
        ["ClickToyEvent"] = "ToyEventObj", ["ClickSnackEvent"] = "SnackEventObj", ["ClickHouseEvent"] = "HouseEventObj",
        ["ClickGoldEvent"] = "GoldEventObj", ["ClickAttentionEvent"] = "AttentionEventObj",
        ["ShowRewardedAd"] = "ClickCommercial", ["ClickDog"] = "ClickDogB"
    };

    public static void Build()
    {
        // Clearing made lets Build run again after Host.Reset, which empties the scene list
        // itself.
        made.Clear();
        // With the camera at z -100, the stub's ScreenToWorldPoint maps screen point (360, 640,
        // 100) to world (0, 0, 0): the screen centre is subtracted and z is added to the camera's.
        Make<Camera>("Main Camera").transform.position = new Vector3(0, 0, -100);
        SoundControl sound = Make<SoundControl>("SoundControl");
        // Every public field of SoundControl gets a child named after it with an AudioSource, so
        // each such field must be a GameObject or SetValue throws.
        foreach (FieldInfo field in typeof(SoundControl).GetFields())
        {
            field.SetValue(sound, Make<AudioSource>("SoundControl/" + field.Name).gameObject);
        }
        // "Canvas" has no slash, so Make leaves it without a parent.
        Transform canvas = Make("Canvas").transform;

        dataControl data = Make<dataControl>("dataControl");
        data.soundControl = sound;
        data.MakeLoveTime = 10f;
        data.AttentionUi = Make<Text>("Canvas/Attention");
        data.GoldUi = Make<Text>("Canvas/Gold");
        data.AttentionUpAni = Make<Animator>("Canvas/AttentionUp");
        // The announcement starts hidden; its Animator sits on the same object as its Text.
        data.AnnounceTxt = Make<Text>("Canvas/Announce", false);
        data.AnnounceTxtObj = data.AnnounceTxt.gameObject;
        data.AnnounceTxtAni = data.AnnounceTxtObj.AddComponent<Animator>();

        Make("Canvas/Furniture");
        // Every piece starts hidden; its IncreaseLove child is made active but stays out of the
        // hierarchy until the piece is shown.
        foreach (string piece in Furniture)
        {
            Item item = Make<Item>("Canvas/Furniture/" + piece, false);
            // House2 gives "House2X" and "House2Y"; Toy1 gives "ToyX" and "ToyY".
            string key = piece == "Toy1" ? "Toy" : piece;
            item.ItemNameX = key + "X";
            item.ItemNameY = key + "Y";
            item.AddAttention = 0.1f;
            item.AddAttentionTime = 5f;
            item.IncreaseLoveAni = Make<Animator>("Canvas/Furniture/" + piece + "/IncreaseLove");
            item.IncreaseLoveTxt = item.IncreaseLoveAni.gameObject.AddComponent<Text>();
            // This sets the ToiletObj field that the dog loop and the time check read later, so
            // the furniture must come first.
            typeof(dataControl).GetField(piece + "Obj").SetValue(data, item.gameObject);
        }

        // Hospitel starts hidden, so every child Wire gives it, buttons included, is hidden with
        // it.
        Hospitel hospitel = Make<Hospitel>("Canvas/Hospitel", false);
        hospitel.dataControl = data;
        hospitel.HospitelObj = hospitel.gameObject;
        hospitel.DogPosition = Make("Canvas/Hospitel/DogPosition").transform;
        hospitel.DogPosition.localPosition = new Vector3(0, 300);
        // The fields set just above are kept, since Wire fills only null fields; Wire also fills
        // DogNameTxt, which MakeDog copies, so this must run before the dogs are made.
        Wire(hospitel, "Canvas/Hospitel");

        // Made before the dogs because MakeDog looks it up and Shared puts the shared panel parts
        // under it; they stay hidden with it.
        Make("Canvas/Information", false);
        Make("Canvas/Dogs");
        for (int i = 0; i < Breeds.Length; i++)
        {
            Dog dog = MakeDog(Breeds[i], hospitel);
            // The dogs sit 100 apart at y -100: i = 0 gives x -250, i = 5 gives x 250.
            dog.transform.localPosition = new Vector3(-250 + 100 * i, -100);
            dog.ToiletTr = data.ToiletObj.transform;
            dog.CanvasTr = canvas;
        }
        // The indexer throws if a name in Breeds no longer matches these paths.
        data.Mix = made["Canvas/Dogs/Mix"];
        data.Martise = made["Canvas/Dogs/Martise"];
        data.Bigle = made["Canvas/Dogs/Bigle"];
        data.Pome = made["Canvas/Dogs/Pome"];
        data.Jindo = made["Canvas/Dogs/Jindo"];
        data.Welci = made["Canvas/Dogs/Welci"];

        Store store = Make<Store>("Canvas/Store");
        store.dataControl = data;
        Wire(store, "Canvas/Store");

        AdaptControl adapt = Make<AdaptControl>("Canvas/AdaptControl");
        adapt.soundControl = sound;
        adapt.dataControl = data;
        Wire(adapt, "Canvas/AdaptControl");

        EventControl events = Make<EventControl>("Canvas/EventControl");
        events.dataControl = data;
        // Passing false makes the event buttons start hidden, so Tap refuses their handlers with
        // "the button ... is off" until a script shows them.
        Wire(events, "Canvas/EventControl", false);

        Commercial ad = Make<Commercial>("Canvas/Commercial");
        ad.dataControl = data;
        // The Button here lets Tap check ShowRewardedAd, whose OnClick entry names the
        // ClickCommercial field.
        ad.ClickCommercial = Make<Button>("Canvas/Commercial/AdButton").gameObject;
        ad.EndCommercialtimeTxt = Make<Text>("Canvas/Commercial/AdButton/Time");
        ad.CommercialP = Make("Canvas/Commercial/Panel");
        // The reward text starts hidden and hides its Image child with it.
        ad.WatchCompleteTxt = Make<Text>("Canvas/Commercial/Panel/Reward", false);
        ad.WatchCompleteObj = ad.WatchCompleteTxt.gameObject;
        ad.RewardImage = Make<Image>("Canvas/Commercial/Panel/Reward/Image");
        // Images must already be an array of at least three; index 0 is Attention, 1 Snack, 2
        // Gold, and the show command prints, for example, "image Reward Snack".
        string[] rewards = { "Attention", "Snack", "Gold" };
        for (int i = 0; i < rewards.Length; i++)
        {
            ad.Images[i] = Make<Image>("Canvas/Commercial/Panel/" + rewards[i]);
            ad.Images[i].sprite = new Sprite { name = "Reward " + rewards[i] };
        }

        TimeCheckControl away = Make<TimeCheckControl>("Canvas/TimeCheckControl");
        away.dataControl = data;
        away.CanvasTr = canvas;
        away.ToiletTr = data.ToiletObj.transform;
        away.TimeCheckP = Make("Canvas/TimeCheckControl/TimeCheckP", false);
        away.TimeCheckTxt = Make<Text>("Canvas/TimeCheckControl/TimeCheckP/Text");
        Wire(away, "Canvas/TimeCheckControl");

        // Option gets only dataControl; none of its other fields are set.
        Make<Option>("Canvas/Option").dataControl = data;

        CollectControl collect = Make<CollectControl>("Canvas/CollectControl");
        collect.dataControl = data;
        // The button field names passed here are the same names OnClick lists, so Tap checks these
        // reward buttons before calling their handlers.
        Goal(collect, "Dung", "DungClickCountB", "DungSlider", "DungTxt");
        Goal(collect, "Gold", "GoldEarnCountB", "GoldEarnSlider", "GoldEarnTxt");
        Goal(collect, "Attention", "AttentionEarnCountB", "AttentionEarnSlider", "AttentionEarnTxt");
        Goal(collect, "SnackBuy", "SnackBuyCountB", "SnackBuySlider", "SnackBuyTxt");
        Goal(collect, "ShampooBuy", "ShampooBuyCountB", "ShampooBuySlider", "ShampooBuyTxt");
        Goal(collect, "ShampooUse", "ShampooUseCountB", "ShampooUseSlider", "ShampooUseTxt");
        Goal(collect, "SnackUse", "SnackUseCountB", "SnackUseSlider", "SnackUseTxt");
        Goal(collect, "Eyeill", "EyeillUseCountB", "EyeillUseSlider", "EyeillUseTxt");
        Goal(collect, "Parasite", "ParasiteUseCountB", "ParasiteSlider", "ParasiteTxt");
        Goal(collect, "Bruise", "BruiseUseCountB", "BruiseUseSlider", "BruiseTxt");
        Goal(collect, "Skin", "SkinkillUseCountB", "SkinillUseSlider", "SkinillTxt");
        Goal(collect, "Fever", "FeverUseCountB", "FeverUseSlider", "FeverTxt");
        Goal(collect, "Adapt", "AdaptCountB", "AdaptSlider", "AdaptTxt");

        // Dung is made outside Make, so made has no entry for it; RegisterAsset takes it out of
        // the scene list, so it gets no Awake or Update, and Resources.Load("Prefabs/Dung")
        // returns it.
        Dung dung = new GameObject("Dung").AddComponent<Dung>();
        dung.GoldOutAni = dung.gameObject.AddComponent<Animator>();
        Host.RegisterAsset("Prefabs/Dung", dung.gameObject);
    }

    static Dog MakeDog(string key, Hospitel hospitel)
    {
        string at = "Canvas/Dogs/" + key;
        // Each dog starts hidden; its keys follow the breed, so "Mix" gives "MixLove",
        // "MixHaveName" and "MixDisease".
        Dog dog = Make<Dog>(at, false);
        dog.key = key;
        dog.HaveLovekey = key + "Love";
        dog.HaveNameKey = key + "HaveName";
        dog.DiseaseKey = key + "Disease";
        dog.ClickDogB = dog.gameObject;
        // ClickDogB is the dog's own object, and OnClick maps ClickDog to that field, so Tap
        // refuses ClickDog until a script makes this Button interactable.
        dog.gameObject.AddComponent<Button>().interactable = false;
        Make<Animator>(at + "/DogSpr");
        Make<Animator>(at + "/Interact", false);
        TalkingBox talk = Make<TalkingBox>(at + "/TalkingBox");
        talk.DogTalkTxt = Make<Text>(at + "/TalkingBox/Bubble", false);
        talk.TalkingBoxObj = talk.DogTalkTxt.gameObject;

        DogSprite look = Make<DogSprite>(at + "/DogSprite");
        // The first dog makes Canvas/Information/Mood; the other five get the same Text.
        look.DogStatusTxt = Shared<Text>("Canvas/Information/Mood");
        foreach (string part in BodyParts)
        {
            SpriteRenderer renderer = Make<SpriteRenderer>(at + "/DogSprite/" + part);
            typeof(DogSprite).GetField(part + "Spr").SetValue(look, renderer.gameObject);
            // Each slot gets a named blank sprite, such as "Mix Head 1", "Mix Head 2", and the
            // renderer starts on the first.
            Sprite[] sprites = (Sprite[])typeof(DogSprite).GetField(part).GetValue(look);
            for (int i = 0; i < sprites.Length; i++)
            {
                sprites[i] = new Sprite { name = key + " " + part + " " + (i + 1) };
            }
            renderer.sprite = sprites[0];
        }
        dog.dogSprite = look;

        dog.DogNameTxt = Make<Text>(at + "/Name");
        dog.DogNameField = Make<InputField>(at + "/NameField");
        dog.DognameFieldObj = dog.DogNameField.gameObject;
        dog.DogreactTxt = Make<Text>(at + "/React");
        dog.DogReactObj = dog.DogreactTxt.gameObject;
        dog.DogReactAni = dog.DogReactObj.AddComponent<Animator>();
        // Only Mix gets a tutorial text; the other dogs' TutorialTxt and TutorialTxtObj stay null.
        if (key == "Mix")
        {
            dog.TutorialTxt = Make<Text>(at + "/Tutorial");
            dog.TutorialTxt.text = "강아지를 눌러 이름을 지어주세요.";
            dog.TutorialTxtObj = dog.TutorialTxt.gameObject;
        }

        dog.Information = made["Canvas/Information"];
        dog.storyTxt = Shared<Text>("Canvas/Information/Story");
        dog.InfoDogNameTxt = Shared<Text>("Canvas/Information/Name");
        dog.LoveSlider = Shared<Slider>("Canvas/Information/Love");
        dog.LoveSliderTxt = Shared<Text>("Canvas/Information/LoveText");
        dog.hospitel = hospitel;
        dog.HospitelObj = hospitel.gameObject;
        // This copies the Text that Wire gave the hospital, shared by every dog.
        dog.HospitelDogNameTxt = hospitel.DogNameTxt;
        return dog;
    }

    /// <summary>
    /// One achievement: its object under CollectControl, holding the reward button with its label,
    /// the slider and the progress text.
    /// </summary>
    static void Goal(CollectControl collect, string name, string button, string slider, string text)
    {
        string at = "Canvas/CollectControl/" + name;
        Make(at);
        // A name that CollectControl lacks makes GetField return null and SetValue throw.
        typeof(CollectControl).GetField(button).SetValue(collect, Make<Button>(at + "/RewardB").gameObject);
        Make<Text>(at + "/RewardB/Text").text = "보상받기";
        typeof(CollectControl).GetField(slider).SetValue(collect, Make<Slider>(at + "/Slider"));
        typeof(CollectControl).GetField(text).SetValue(collect, Make<Text>(at + "/Progress"));
    }

    /// <summary>
    /// Gives each unset GameObject, Text and Transform field of the script a child of its own,
    /// named after the field; a GameObject field is a button.
    /// </summary>
    static void Wire(MonoBehaviour script, string at, bool buttonsActive = true)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            // A field set before Wire, such as Hospitel's DogPosition, is left as it is.
            if (field.GetValue(script) != null)
            {
                continue;
            }
            // GameObject fields become Button objects, hidden when buttonsActive is false; Text
            // and Transform children are always active, and fields of other types stay null.
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Make<Button>(at + "/" + field.Name, buttonsActive).gameObject);
            }
            if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Make<Text>(at + "/" + field.Name));
            }
            if (field.FieldType == typeof(Transform))
            {
                field.SetValue(script, Make(at + "/" + field.Name).transform);
            }
        }
    }

    static GameObject Make(string path, bool active = true)
    {
        // "Canvas/Dogs/Mix" gives the name "Mix" and the parent path "Canvas/Dogs", which must
        // already be in made or the lookup throws; a path with no slash gives -1 and no parent.
        int slash = path.LastIndexOf('/');
        GameObject g = new GameObject(path.Substring(slash + 1));
        if (slash > 0)
        {
            g.transform.SetParent(made[path.Substring(0, slash)].transform);
        }
        // Activity is set after parenting, so a child made active under a hidden parent is still
        // not active in the hierarchy.
        g.SetActive(active);
        made[path] = g;
        return g;
    }

    static T Make<T>(string path, bool active = true) where T : Component, new()
    {
        return Make(path, active).AddComponent<T>();
    }

    /// <summary>
    /// A component that all the dogs share: made by the first, found by the others.
    /// </summary>
    static T Shared<T>(string path) where T : Component, new()
    {
        // An already made path returns its existing component, so the arguments of later calls
        // only name the part.
        return made.TryGetValue(path, out GameObject g) ? g.GetComponent<T>() : Make<T>(path);
    }
}
