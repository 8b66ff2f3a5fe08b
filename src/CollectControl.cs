/*
 * Tracks one-time goals, each a progress count kept in dataControl with a fixed target, and pays a
 * reward when a goal is claimed. Every frame, Update copies the counts into sliders and text. It
 * then enables a goal's reward button only when its slider has reached the target and the goal is
 * unclaimed, and relabels claimed goals. A reward click adds Attention, Gold or an item to
 * dataControl, sets the goal's Clear flag to 1 and saves both dataControl and the flags. The flags
 * persist in PlayerPrefs under their own field names and are reloaded in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectControl : MonoBehaviour
{
    public dataControl dataControl;

    /// <summary>
    /// These are the reward buttons, one per goal; ButtonControl fetches their Button component on
    /// every frame rather than caching it.
    /// </summary>
    public GameObject  DungClickCountB;
    public GameObject GoldEarnCountB;
    public GameObject AttentionEarnCountB;
    public GameObject SnackBuyCountB;
    public GameObject ShampooBuyCountB;
    public GameObject ShampooUseCountB;
    public GameObject SnackUseCountB;
    public GameObject EyeillUseCountB;
    public GameObject ParasiteUseCountB;
    public GameObject BruiseUseCountB;
    public GameObject SkinkillUseCountB;
    public GameObject FeverUseCountB;
    public GameObject AdaptCountB;

    /// <summary>
    /// These are claim flags: 0 means unclaimed and 1 means claimed. The click handlers set them to
    /// 1 and nothing here sets them back.
    /// </summary>
    public int DungClear = 0;
    public int GoldEarnClear = 0;
    public int AttentionClear = 0;
    public int SnackBuyClear = 0;
    public int ShampooBuyClear = 0;
    public int ShampooUseClear = 0;
    public int SnackUseClear = 0;
    public int EyeillClear = 0;
    public int ParasiteUseClear = 0;
    public int BruiseUseClear = 0;
    public int SkinillClear = 0;
    public int FeverClear = 0;
    public int AdaptClear = 0;


    /// <summary>
    /// Each slider mirrors one dataControl counter. SliderControl rewrites its range and value
    /// every frame, so range settings made on the component itself are overwritten.
    /// </summary>
    public Slider DungSlider;
    public Text DungTxt;

    public Slider GoldEarnSlider;
    public Text GoldEarnTxt;

    public Slider AttentionEarnSlider;
    public Text AttentionEarnTxt;

    public Slider SnackBuySlider;
    public Text SnackBuyTxt;

    public Slider ShampooBuySlider;
    public Text ShampooBuyTxt;

    public Slider ShampooUseSlider;
    public Text ShampooUseTxt;

    public Slider SnackUseSlider;
    public Text SnackUseTxt;

    public Slider EyeillUseSlider;
    public Text EyeillUseTxt;

    public Slider ParasiteSlider;
    public Text ParasiteTxt;

    public Slider BruiseUseSlider;
    public Text BruiseTxt;

    public Slider SkinillUseSlider;
    public Text SkinillTxt;

    public Slider FeverUseSlider;
    public Text FeverTxt;

    public Slider AdaptSlider;
    public Text AdaptTxt;




    /// <summary>
    /// Each key matches its field's name and must match the key used in LoadCollect; a mismatch
    /// would read back 0 and reopen that goal after a restart.
    /// </summary>
    public void SaveCollect()
    {
        PlayerPrefs.SetInt("DungClear",DungClear);
        PlayerPrefs.SetInt("GoldEarnClear", GoldEarnClear);
        PlayerPrefs.SetInt("AttentionClear", AttentionClear);
        PlayerPrefs.SetInt("SnackBuyClear", SnackBuyClear);
        PlayerPrefs.SetInt("ShampooBuyClear", ShampooBuyClear);
        PlayerPrefs.SetInt("ShampooUseClear", ShampooUseClear);
        PlayerPrefs.SetInt("SnackUseClear", SnackUseClear);
        PlayerPrefs.SetInt("EyeillClear", EyeillClear);
        PlayerPrefs.SetInt("ParasiteUseClear", ParasiteUseClear);
        PlayerPrefs.SetInt("BruiseUseClear", BruiseUseClear);
        PlayerPrefs.SetInt("SkinillClear", SkinillClear);
        PlayerPrefs.SetInt("FeverClear", FeverClear);
        PlayerPrefs.SetInt("AdaptClear", AdaptClear);
    }

    /// <summary>
    /// A missing key yields 0, so a first run starts with every goal unclaimed.
    /// </summary>
    public void LoadCollect()
    {
        DungClear = PlayerPrefs.GetInt("DungClear",0);
        GoldEarnClear = PlayerPrefs.GetInt("GoldEarnClear", 0);
        AttentionClear = PlayerPrefs.GetInt("AttentionClear", 0);
        SnackBuyClear = PlayerPrefs.GetInt("SnackBuyClear", 0);
        ShampooBuyClear = PlayerPrefs.GetInt("ShampooBuyClear", 0);
        ShampooUseClear = PlayerPrefs.GetInt("ShampooUseClear", 0);
        SnackUseClear = PlayerPrefs.GetInt("SnackUseClear", 0);
        EyeillClear = PlayerPrefs.GetInt("EyeillClear", 0);
        ParasiteUseClear = PlayerPrefs.GetInt("ParasiteUseClear", 0);
        BruiseUseClear = PlayerPrefs.GetInt("BruiseUseClear", 0);
        SkinillClear = PlayerPrefs.GetInt("SkinillClear", 0);
        FeverClear = PlayerPrefs.GetInt("FeverClear", 0);
        AdaptClear = PlayerPrefs.GetInt("AdaptClear", 0);
    }

    /// <summary>
    /// No claim check is made here; a second grant is blocked only because ButtonControl disables
    /// the button once DungClear is 1. This goal pays 30 Attention.
    /// </summary>
    public void ClickDungB()
    {
        dataControl.Attention += 30;
        DungClear = 1;
        // Both saves run on every claim, so the reward and its flag are stored in the same click.
        dataControl.Save();
        SaveCollect();
    }
    public void ClickGoldEarnB()
    {
        dataControl.Attention += 30;
        GoldEarnClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickAttentionEarnB()
    {
        dataControl.Attention += 30;
        AttentionClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    /// <summary>
    /// This goal pays 10 SneckItem instead of currency.
    /// </summary>
    public void ClickSnackBuyB()
    {
        dataControl.SneckItem += 10;
        SnackBuyClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    /// <summary>
    /// This goal pays 30 Gold, the same reward as the treatment and adoption goals below.
    /// </summary>
    public void ClickShampooBuyB()
    {
        dataControl.Gold += 30;
        ShampooBuyClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    /// <summary>
    /// This goal pays 10 ShampooItem.
    /// </summary>
    public void ClickShampooUseCountB()
    {
        dataControl.ShampooItem += 10;
        ShampooUseClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    /// <summary>
    /// This goal pays 30 Attention, like the dung, gold and attention goals.
    /// </summary>
    public void ClickSnackUseB()
    {
        dataControl.Attention += 30;
        SnackUseClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    /// <summary>
    /// The treatment goals from Eyeill through Fever, and the adoption goal, each pay 30 Gold.
    /// </summary>
    public void ClickEyeillUse()
    {
        dataControl.Gold += 30;
        EyeillClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickParasite()
    {
        dataControl.Gold += 30;
        ParasiteUseClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickBruiseB()
    {
        dataControl.Gold += 30;
        BruiseUseClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickSkinillB()
    {
        dataControl.Gold += 30;
        SkinillClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickFeverB()
    {
        dataControl.Gold += 30;
        FeverClear = 1;
        dataControl.Save();
        SaveCollect();
    }
    public void ClickAdaptB()
    {
        dataControl.Gold += 30;
        AdaptClear = 1;
        dataControl.Save();
        SaveCollect();
    }



    /// <summary>
    /// For each goal, the first check enables the button at the target. The second check disables
    /// it when progress is below the target or the goal is claimed. The second runs last, so a
    /// claimed goal stays disabled even at full progress. Example: 100 of 100 dung clicks with
    /// DungClear 0 enables the button. After the claim, DungClear is 1 and the button is disabled
    /// on the next frame.
    /// </summary>
    public void ButtonControl()
    {
        if(DungSlider.value >= DungSlider.maxValue)
        {
            DungClickCountB.GetComponent<Button>().interactable = true;
        }
        if (DungSlider.value < DungSlider.maxValue || DungClear == 1)
        {
            DungClickCountB.GetComponent<Button>().interactable = false;
        }
        if (GoldEarnSlider.value >= GoldEarnSlider.maxValue)
        {
            GoldEarnCountB.GetComponent<Button>().interactable = true;
        }
        if (GoldEarnSlider.value < GoldEarnSlider.maxValue || GoldEarnClear == 1)
        {
            GoldEarnCountB.GetComponent<Button>().interactable = false;
        }
        if (AttentionEarnSlider.value >= AttentionEarnSlider.maxValue)
        {
            AttentionEarnCountB.GetComponent<Button>().interactable = true;
        }
        if (AttentionEarnSlider.value < AttentionEarnSlider.maxValue || AttentionClear == 1)
        {
            AttentionEarnCountB.GetComponent<Button>().interactable = false;
        }
        if (SnackBuySlider.value >= SnackBuySlider.maxValue)
        {
            SnackBuyCountB.GetComponent<Button>().interactable = true;
        }
        if (SnackBuySlider.value < SnackBuySlider.maxValue || SnackBuyClear == 1)
        {
            SnackBuyCountB.GetComponent<Button>().interactable = false;
        }
        if (ShampooBuySlider.value >= ShampooBuySlider.maxValue)
        {
            ShampooBuyCountB.GetComponent<Button>().interactable = true;
        }
        if (ShampooBuySlider.value < ShampooBuySlider.maxValue || ShampooBuyClear == 1)
        {
            ShampooBuyCountB.GetComponent<Button>().interactable = false;
        }
        if (ShampooUseSlider.value >= ShampooUseSlider.maxValue)
        {
            ShampooUseCountB.GetComponent<Button>().interactable = true;
        }
        if (ShampooUseSlider.value < ShampooUseSlider.maxValue || ShampooUseClear == 1)
        {
            ShampooUseCountB.GetComponent<Button>().interactable = false;
        }
        if (SnackUseSlider.value >= SnackUseSlider.maxValue)
        {
            SnackUseCountB.GetComponent<Button>().interactable = true;
        }
        if (SnackUseSlider.value < SnackUseSlider.maxValue || SnackUseClear == 1)
        {
            SnackUseCountB.GetComponent<Button>().interactable = false;
        }
        if (EyeillUseSlider.value >= EyeillUseSlider.maxValue)
        {
            EyeillUseCountB.GetComponent<Button>().interactable = true;
        }
        if (EyeillUseSlider.value < EyeillUseSlider.maxValue || EyeillClear == 1)
        {
            EyeillUseCountB.GetComponent<Button>().interactable = false;
        }
        if (ParasiteSlider.value >= ParasiteSlider.maxValue)
        {
            ParasiteUseCountB.GetComponent<Button>().interactable = true;
        }
        if (ParasiteSlider.value < ParasiteSlider.maxValue || ParasiteUseClear == 1)
        {
            ParasiteUseCountB.GetComponent<Button>().interactable = false;
        }
        if (BruiseUseSlider.value >= BruiseUseSlider.maxValue)
        {
            BruiseUseCountB.GetComponent<Button>().interactable = true;
        }
        if (BruiseUseSlider.value < BruiseUseSlider.maxValue || BruiseUseClear == 1)
        {
            BruiseUseCountB.GetComponent<Button>().interactable = false;
        }
        if (SkinillUseSlider.value >= SkinillUseSlider.maxValue)
        {
            SkinkillUseCountB.GetComponent<Button>().interactable = true;
        }
        if (SkinillUseSlider.value < SkinillUseSlider.maxValue || SkinillClear == 1)
        {
            SkinkillUseCountB.GetComponent<Button>().interactable = false;
        }
        if (FeverUseSlider.value >= FeverUseSlider.maxValue)
        {
            FeverUseCountB.GetComponent<Button>().interactable = true;
        }
        if (FeverUseSlider.value < FeverUseSlider.maxValue || FeverClear == 1)
        {
            FeverUseCountB.GetComponent<Button>().interactable = false;
        }
        if (AdaptSlider.value >= AdaptSlider.maxValue)
        {
            AdaptCountB.GetComponent<Button>().interactable = true;
        }
        if (AdaptSlider.value < AdaptSlider.maxValue || AdaptClear == 1)
        {
            AdaptCountB.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Child objects are found by path under this object, such as Dung, then RewardB, then Text.
    /// Renaming any of them in the hierarchy makes Find return null and the update fails. A label
    /// is only written once its goal is claimed; unclaimed labels keep the text the scene gives
    /// them.
    /// </summary>
    public void TextControl()
    {
        if (DungClear == 1)
        {
            transform.Find("Dung").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (GoldEarnClear == 1)
        {
            transform.Find("Gold").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (AttentionClear == 1)
        {
            transform.Find("Attention").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (SnackBuyClear == 1)
        {
            transform.Find("SnackBuy").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (ShampooBuyClear == 1)
        {
            transform.Find("ShampooBuy").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (ShampooUseClear == 1)
        {
            transform.Find("ShampooUse").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (SnackUseClear == 1)
        {
            transform.Find("SnackUse").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (EyeillClear == 1)
        {
            transform.Find("Eyeill").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (ParasiteUseClear == 1)
        {
            transform.Find("Parasite").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (BruiseUseClear == 1)
        {
            transform.Find("Bruise").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (SkinillClear == 1)
        {
            // The child object for SkinillClear is named Skin.
            transform.Find("Skin").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (FeverClear == 1)
        {
            transform.Find("Fever").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }
        if (AdaptClear == 1)
        {
            transform.Find("Adapt").Find("RewardB").Find("Text").GetComponent<Text>().text = "완료!";
        }

    }



    /// <summary>
    /// Sets minValue, value and maxValue on every call. Slider clamps value into its range, so once
    /// maxValue is in place a count above the target shows as the target. For example, 130 dung
    /// clicks display as 100/100, and ButtonControl's value &gt;= maxValue test stays true.
    /// </summary>
    public void SliderControl()
    {
        DungSlider.minValue = 0;
        DungSlider.value = dataControl.DungClickCount;
        DungSlider.maxValue = 100;
        // Slider values are floats, but whole counts print without decimals, giving text such as
        // 42/100.
        DungTxt.text ="똥치우기:" + DungSlider.value + "/" + DungSlider.maxValue;

        GoldEarnSlider.minValue = 0;
        GoldEarnSlider.value = dataControl.GoldEarnCount;
        // Targets differ per goal: 150 gold earned, 250 attention, 80 for each purchase goal, 60
        // for each use goal, 20 for each treatment and 10 adoptions.
        GoldEarnSlider.maxValue = 150;
        GoldEarnTxt.text ="골드얻기:" + GoldEarnSlider.value + "/" + GoldEarnSlider.maxValue;

        AttentionEarnSlider.minValue = 0;
        AttentionEarnSlider.value = dataControl.AttentionEarnCount;
        AttentionEarnSlider.maxValue = 250;
        AttentionEarnTxt.text ="관심도사용:" + AttentionEarnSlider.value + "/" + AttentionEarnSlider.maxValue;

        SnackBuySlider.minValue = 0;
        SnackBuySlider.value = dataControl.SnackBuyCount;
        SnackBuySlider.maxValue = 80;
        SnackBuyTxt.text ="간식구매:" + SnackBuySlider.value + "/" + SnackBuySlider.maxValue;

        ShampooBuySlider.minValue = 0;
        ShampooBuySlider.value = dataControl.ShampooBuyCount;
        ShampooBuySlider.maxValue = 80;
        ShampooBuyTxt.text ="샴푸구매:" + ShampooBuySlider.value + "/" + ShampooBuySlider.maxValue;

        ShampooUseSlider.minValue = 0;
        ShampooUseSlider.value = dataControl.ShampooUseCount;
        ShampooUseSlider.maxValue = 60;
        ShampooUseTxt.text ="샴푸사용:" + ShampooUseSlider.value + "/" + ShampooUseSlider.maxValue;

        SnackUseSlider.minValue = 0;
        SnackUseSlider.value = dataControl.SnackUseCount;
        SnackUseSlider.maxValue = 60;
        SnackUseTxt.text ="간식사용:" + SnackUseSlider.value + "/" + SnackUseSlider.maxValue;

        EyeillUseSlider.minValue = 0;
        EyeillUseSlider.value = dataControl.EyeillUseCount;
        EyeillUseSlider.maxValue = 20;
        EyeillUseTxt.text ="눈병치료:" + EyeillUseSlider.value + "/" + EyeillUseSlider.maxValue;

        ParasiteSlider.minValue = 0;
        ParasiteSlider.value = dataControl.ParasiteUseCount;
        ParasiteSlider.maxValue = 20;
        ParasiteTxt.text ="사상충치료:" + ParasiteSlider.value + "/" + ParasiteSlider.maxValue;

        BruiseUseSlider.minValue = 0;
        BruiseUseSlider.value = dataControl.BruiseUseCount;
        BruiseUseSlider.maxValue = 20;
        BruiseTxt.text ="멍치료:" + BruiseUseSlider.value + "/" + BruiseUseSlider.maxValue;

        SkinillUseSlider.minValue = 0;
        SkinillUseSlider.value = dataControl.SkinkillUseCount;
        SkinillUseSlider.maxValue = 20;
        SkinillTxt.text ="피부병치료:" + SkinillUseSlider.value + "/" + SkinillUseSlider.maxValue;

        FeverUseSlider.minValue = 0;
        FeverUseSlider.value = dataControl.FeverUseCount;
        FeverUseSlider.maxValue = 20;
        FeverTxt.text ="고열치료:" + FeverUseSlider.value + "/" + FeverUseSlider.maxValue;

        AdaptSlider.minValue = 0;
        // AdaptCount is the counter AdaptControl raises on each adoption.
        AdaptSlider.value = dataControl.AdaptCount;
        AdaptSlider.maxValue = 10;
        AdaptTxt.text ="입양:" + AdaptSlider.value + "/" + AdaptSlider.maxValue;
    }

    /// <summary>
    /// Start runs before the first Update, so the flags are loaded before ButtonControl and
    /// TextControl first read them.
    /// </summary>
    void Start()
    {
        LoadCollect();
    }

    // Update is called once per frame
    void Update()
    {
        // SliderControl runs first, so ButtonControl compares this frame's counts against the
        // targets just set.
        SliderControl();
        ButtonControl();
        TextControl();
    }
}
