/*
 * Holds the player's persistent state in PlayerPrefs: attention, gold, item counts, adopted dogs
 * and usage counters. Awake loads the saved values, shows the owned items and starts a
 * self-repeating coroutine that raises attention over time. Each frame, Update refreshes the
 * attention and gold text and shows owned dogs. Other scripts such as Commercial change the public
 * fields directly and call Save to persist them.
 */
using System.Collections; 
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class dataControl : MonoBehaviour
{
    public SoundControl soundControl;

    public Animator AttentionUpAni;

    /// <summary>
    /// Stored as a float, unlike Gold, and shown in the UI with two decimals.
    /// </summary>
    public float Attention;

    public int Gold;
    public int HugItem;
    public int RubItem;
    public int SneckItem;
    public int ShampooItem;
    public int BrushItem;
    public int Toy;
    public int Toy2;
    public int Cousion;
    public int Toilet;
    public int House;

    public GameObject AnnounceTxtObj;
    public Text AnnounceTxt;
    public Animator AnnounceTxtAni;
    public GameObject Mix;
    public GameObject Martise;
    public GameObject Bigle;
    public GameObject Pome;
    public GameObject Jindo;
    public GameObject Welci;

    //입양시 1로 바꿔서 저장
    public int HaveMix;
    public int HaveMartise;
    public int HaveBigle;
    public int HavePome;
    public int HaveJindo;
    public int HaveWelci;

    public float MakeLoveTime;


    public Text AttentionUi;
    public Text GoldUi;

    public GameObject Toy1Obj;
    public GameObject Toy2Obj;
    public GameObject Toy3Obj;

    public GameObject Toy21Obj;
    public GameObject Toy22Obj;
    public GameObject Toy23Obj;

    public GameObject House1Obj;
    public GameObject House2Obj;

    public GameObject Cousion1Obj;
    public GameObject Cousion2Obj;
    public GameObject Cousion3Obj;

    public GameObject ToiletObj;



    /// <summary>
    /// Running tallies saved and loaded alongside the inventory under keys matching their names,
    /// apart from the two buy counters noted in Save.
    /// </summary>
    public int DungClickCount;
    public int GoldEarnCount;
    public float AttentionEarnCount;
    public int SnackBuyCount;
    public int ShampooBuyCount;
    public int ShampooUseCount;
    public int SnackUseCount;
    public int EyeillUseCount;
    public int ParasiteUseCount;
    public int BruiseUseCount;
    public int SkinkillUseCount;
    public int FeverUseCount;
    public int AdaptCount;



    /// <summary>
    /// Adds resources without calling Save, so the bonus is lost on exit unless a later Save runs.
    /// </summary>
    public void CheatCode()
    {
        Gold += 10;
        Attention += 10f;
    }

    public void Save()
    {

        // Every key here must match the one read in Load. The two buy-count keys begin with a
        // space, and changing only one side would make those saved values read back as 0.
        PlayerPrefs.SetInt("DungClickCount", DungClickCount);
        PlayerPrefs.SetInt("GoldEarnCount", GoldEarnCount);
        PlayerPrefs.SetFloat("AttentionEarnCount", AttentionEarnCount);
        PlayerPrefs.SetInt(" SnackBuyCount", SnackBuyCount);
        PlayerPrefs.SetInt(" ShampooBuyCount", ShampooBuyCount);
        PlayerPrefs.SetInt("ShampooUseCount", ShampooUseCount);
        PlayerPrefs.SetInt("SnackUseCount", SnackUseCount);
        PlayerPrefs.SetInt("EyeillUseCount", EyeillUseCount);
        PlayerPrefs.SetInt("ParasiteUseCount", ParasiteUseCount);
        PlayerPrefs.SetInt("BruiseUseCount", BruiseUseCount);
        PlayerPrefs.SetInt("SkinkillUseCount", SkinkillUseCount);
        PlayerPrefs.SetInt("FeverUseCount", FeverUseCount);
        PlayerPrefs.SetInt("AdaptCount", AdaptCount);

        PlayerPrefs.SetInt("HaveMix", HaveMix);
        PlayerPrefs.SetInt("HaveMartise", HaveMartise);
        PlayerPrefs.SetInt("HaveBigle", HaveBigle);
        PlayerPrefs.SetInt("HavePome", HavePome);
        PlayerPrefs.SetInt("HaveJindo", HaveJindo);
        PlayerPrefs.SetInt("HaveWelci", HaveWelci);
        PlayerPrefs.SetFloat("Attention", Attention);
        PlayerPrefs.SetInt("Gold", Gold);
        PlayerPrefs.SetInt("HugItem", HugItem);
        PlayerPrefs.SetInt("RubItem", RubItem);
        PlayerPrefs.SetInt("SneckItem", SneckItem);
        PlayerPrefs.SetInt("ShampooItem", ShampooItem);
        PlayerPrefs.SetInt("BrushItem", BrushItem);
        PlayerPrefs.SetInt("Toy", Toy);
        PlayerPrefs.SetInt("Toy2", Toy2);
        PlayerPrefs.SetInt("Cousion", Cousion);
        PlayerPrefs.SetInt("Toilet", Toilet);
        PlayerPrefs.SetInt("House", House);
    }

    public void Load()
    {

        // A missing key yields 0, so a first run starts with nothing owned and zero gold.
        DungClickCount = PlayerPrefs.GetInt("DungClickCount", 0);
        GoldEarnCount = PlayerPrefs.GetInt("GoldEarnCount", 0);
        AttentionEarnCount = PlayerPrefs.GetFloat("AttentionEarnCount", 0);
        SnackBuyCount = PlayerPrefs.GetInt(" SnackBuyCount", 0);
        ShampooBuyCount = PlayerPrefs.GetInt(" ShampooBuyCount", 0);
        ShampooUseCount = PlayerPrefs.GetInt("ShampooUseCount", 0);
        SnackUseCount = PlayerPrefs.GetInt("SnackUseCount", 0);
        EyeillUseCount = PlayerPrefs.GetInt("EyeillUseCount", 0);
        ParasiteUseCount = PlayerPrefs.GetInt("ParasiteUseCount", 0);
        BruiseUseCount = PlayerPrefs.GetInt("BruiseUseCount", 0);
        SkinkillUseCount = PlayerPrefs.GetInt("SkinkillUseCount", 0);
        FeverUseCount = PlayerPrefs.GetInt("FeverUseCount", 0);
        AdaptCount = PlayerPrefs.GetInt("AdaptCount", 0);

        HaveMix = PlayerPrefs.GetInt("HaveMix", 0);
        HaveMartise = PlayerPrefs.GetInt("HaveMartise", 0);
        HaveBigle = PlayerPrefs.GetInt("HaveBigle", 0);
        HavePome = PlayerPrefs.GetInt("HavePome", 0);
        HaveJindo = PlayerPrefs.GetInt("HaveJindo", 0);
        HaveWelci = PlayerPrefs.GetInt("HaveWelci", 0);
        Attention = PlayerPrefs.GetFloat("Attention", 0);
        Gold = PlayerPrefs.GetInt("Gold", 0);
        HugItem = PlayerPrefs.GetInt("HugItem", 0);
        RubItem = PlayerPrefs.GetInt("RubItem", 0);
        SneckItem = PlayerPrefs.GetInt("SneckItem", 0);
        ShampooItem = PlayerPrefs.GetInt("ShampooItem", 0);
        BrushItem = PlayerPrefs.GetInt("BrushItem", 0);
        // These calls omit the default argument, and GetInt then returns 0 for a missing key,
        // matching the lines above.
        Toy = PlayerPrefs.GetInt("Toy");
        Toy2 = PlayerPrefs.GetInt("Toy2");
        Cousion = PlayerPrefs.GetInt("Cousion");
        Toilet = PlayerPrefs.GetInt("Toilet");
        House = PlayerPrefs.GetInt("House");

    }

    /// <summary>
    /// Each cycle waits MakeLoveTime, adds 1 attention, saves, waits 2 seconds and then restarts
    /// itself. With MakeLoveTime 10, attention rises by 1 every 12 seconds until the object is
    /// disabled or destroyed.
    /// </summary>
    IEnumerator MakeLove()
    {
        yield return new WaitForSeconds(MakeLoveTime);
        soundControl.AttentionUpSound.GetComponent<AudioSource>().Play();
        AttentionUpAni.SetTrigger("AttentionUp");
        Attention += 1;
        Save();

        yield return new WaitForSeconds(2f);
        AttentionUpAni.SetTrigger("AttentionIdle");
        // The coroutine restarts by string name, so renaming the method breaks the loop; the
        // string form also lets StopCoroutine with the same name end it.
        StartCoroutine("MakeLove");


    }
    /// <summary>
    /// Toy is treated as a level: each of 1 to 3 activates every object up to it, so Toy 2 shows
    /// Toy1Obj and Toy2Obj, while any other value shows nothing. Objects are only ever activated,
    /// so lowering the level leaves them visible.
    /// </summary>
    public void ToyItemShow()
    {
        if (Toy == 1)
        {
            Toy1Obj.SetActive(true);
        }
        if (Toy == 2)
        {
            Toy1Obj.SetActive(true);
            Toy2Obj.SetActive(true);
        }
        if (Toy == 3)
        {
            Toy1Obj.SetActive(true);
            Toy2Obj.SetActive(true);
            Toy3Obj.SetActive(true);
        }
    }
    /// <summary>
    /// Same cumulative pattern as ToyItemShow, for the second toy line.
    /// </summary>
    public void Toy2ItemShow()
    {
        if (Toy2 == 1)
        {
            Toy21Obj.SetActive(true);
        }
        if (Toy2 == 2)
        {
            Toy21Obj.SetActive(true);
            Toy22Obj.SetActive(true);
        }
        if (Toy2 == 3)
        {
            Toy21Obj.SetActive(true);
            Toy22Obj.SetActive(true);
            Toy23Obj.SetActive(true);
        }
    }
    /// <summary>
    /// Handles House values 1 and 2 only.
    /// </summary>
    public void HouseItemShow()
    {
        if (House == 1)
        {
            House1Obj.SetActive(true);
        }
        if (House == 2)
        {
            House1Obj.SetActive(true);
            House2Obj.SetActive(true);
        }
    }
    public void CousionItemShow()
    {
        if (Cousion == 1)
        {
            Cousion1Obj.SetActive(true);
        }
        if (Cousion == 2)
        {
            Cousion1Obj.SetActive(true);
            Cousion2Obj.SetActive(true);
        }
        if (Cousion == 3)
        {
            Cousion1Obj.SetActive(true);
            Cousion2Obj.SetActive(true);
            Cousion3Obj.SetActive(true);
        }
    }
    /// <summary>
    /// Toilet acts as a single flag; only the value 1 shows it.
    /// </summary>
    public void ToiletShow()
    {
        if (Toilet == 1)
        {
            ToiletObj.SetActive(true);
        }
    }
    public void ItemShow()
    {
        ToyItemShow();
        Toy2ItemShow();
        HouseItemShow();
        CousionItemShow();
        ToiletShow();


    }
    /// <summary>
    /// Runs every frame from Update, so a dog whose Have field is set to 1 appears on the next
    /// frame without a reload; nothing here hides a dog.
    /// </summary>
    public void DogsShow()
    {
        if (HaveMix == 1)
        {
            Mix.SetActive(true);
        }
        if (HaveMartise == 1)
        {
            Martise.SetActive(true);
        }
        if (HaveBigle == 1)
        {
            Bigle.SetActive(true);
        }
        if (HavePome == 1)
        {
            Pome.SetActive(true);
        }
        if (HaveJindo == 1)
        {
            Jindo.SetActive(true);
        }
        if (HaveWelci == 1)
        {
            Welci.SetActive(true);
        }
    }
    void Awake()
    {
        // Load must run before ItemShow, which reads the loaded counts. ItemShow runs once here,
        // unlike DogsShow, so later changes to item counts show only if it is called again.
        Load();
        ItemShow();
        StartCoroutine("MakeLove");
    }

    // Update is called once per frame
    void Update()
    {
        // N2 formats with two decimals and the culture's group separators, so 1234.5 becomes
        // 1,234.50 in an English culture.
        AttentionUi.text = Attention.ToString("N2");
        GoldUi.text = "" + Gold;

        DogsShow();
    }
}
