/*
 * Drives one on-screen dog: it restores the dog's name, love value and illness counts from
 * PlayerPrefs, moves it around with two self-restarting coroutines, and turns UI taps into care
 * actions. Start reads the saved state and launches the DogMoving and DogDung loops. Update then
 * moves or freezes the dog each frame according to RandomRange and isInHospitel. Care handlers
 * such as ClickHug spend points and items held on the shared dataControl object, raise HaveLove,
 * write it back under HaveLovekey and close the interaction menu. The string key selects the breed
 * in Start and ClickInfo, and DiseaseKey does the same in LoadDisease, so both must match the
 * exact names those methods compare against.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Dog : MonoBehaviour

{
    /// <summary>
    /// Start overwrites this with the first TalkingBox found on this object or its children. Each
    /// successful care action, and the closing tap in ClickDog, starts its Talk coroutine.
    /// </summary>
    public TalkingBox talkingBox;

    /// <summary>
    /// Speed in units per second used by Update's Translate calls. Start resets it to 1, so an
    /// inspector value is not kept.
    /// </summary>
    public float MovePower;
    /// <summary>
    /// Love points, loaded from HaveLovekey in Start (0 when nothing is saved) and raised by 0.1 to
    /// 0.8 per care action. The info slider spans 0 to 100, so a dog starting at 0 needs 1000 hugs
    /// at 0.1 each to fill it.
    /// </summary>
    public float HaveLove;
    public Sprite DogFaceSpr;
    public Animator DogAni;
    public Text DogNameTxt;
    public InputField DogNameField;
    public GameObject DognameFieldObj;
    public GameObject Information;
    public Text storyTxt;
    public Text InfoDogNameTxt;
    public string InPutDogName;

    /// <summary>
    /// Prefix for the five illness keys. For example "MixDisease" stores the fever count under
    /// "MixDiseaseHaveFever". LoadDisease recognises only six exact values.
    /// </summary>
    public string DiseaseKey;

    // 개들의 질병
    public int HaveSkinill;
    public int Haveparasite;
    public int HaveFever;
    public int HaveEyeill;
    public int Bruise;

    /// <summary>
    /// 0 while the dog roams and 1 once ClickHospitel moves it into the hospital. Update chooses
    /// between wandering and the hospital animation on this value.
    /// </summary>
    public int isInHospitel;
    public Hospitel hospitel;
    public GameObject HospitelObj;

    /// <summary>
    /// PlayerPrefs key for the dog's name. It is also the breed name tested in Start and ClickInfo,
    /// where ClickInfo looks up a sibling object with exactly this name.
    /// </summary>
    public string key;
    public string HaveLovekey;
    public string HaveNameKey;
    

    /// <summary>
    /// Movement state read by Update: 0 right, 1 left, 2 up, 3 down, 4 idle. DogMoving picks it
    /// with Random.Range(0, 5), whose integer upper bound is exclusive, so states 0 to 4 can all
    /// occur.
    /// </summary>
    public int RandomRange;

    public GameObject InteractB;
    public Animator InteractBAni;

    /// <summary>
    /// 1 once a name has been saved, else 0. It gates the dog button in Update and the long press
    /// in HoldDog.
    /// </summary>
    public int isHaveName;

    public GameObject DogReactObj;
    public Animator DogReactAni;

    public Text DogreactTxt;

    /// <summary>
    /// Parent for new dung whenever dataControl.Toilet is above 0.
    /// </summary>
    public Transform ToiletTr;

    public Transform CanvasTr;

    public Text TutorialTxt;
    public GameObject TutorialTxtObj;
    public dataControl dataControl;

    /// <summary>
    /// True while the interaction menu is shown. ClickDog toggles on it, and each successful care
    /// action, ClickHospitel and ClickInfo clear it.
    /// </summary>
    public bool IsInteractOpen;

    public Text HospitelDogNameTxt;

    public DogSprite dogSprite;


    public Slider LoveSlider;
    public Text LoveSliderTxt;
    /// <summary>
    /// Writes the five illness counts under the same DiseaseKey-prefixed names that LoadDisease
    /// reads, so a saved count replaces the breed default on the next load.
    /// </summary>
    public void SaveDisease()
    {
        PlayerPrefs.SetInt(DiseaseKey + "HaveSkinill", HaveSkinill);

        PlayerPrefs.SetInt(DiseaseKey + "Haveparasite", Haveparasite);

        PlayerPrefs.SetInt(DiseaseKey + "HaveFever", HaveFever);

        PlayerPrefs.SetInt(DiseaseKey + "HaveEyeill", HaveEyeill);

        PlayerPrefs.SetInt(DiseaseKey + "Bruise", Bruise);
    }

    /// <summary>
    /// Only these six DiseaseKey strings load anything. For any other key the disease fields keep
    /// their inspector values. Each illness is stored under DiseaseKey followed by its field name; the
    /// second argument of GetInt is the breed's starting value, used only while nothing is stored
    /// under that key.
    /// </summary>
    public void LoadDisease()
    {
        // The checks are separate ifs, but because the six keys differ, at most one branch
        // matches.
        if(DiseaseKey =="MixDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 0);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 0);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 5);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 0);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 3);
        }

        if (DiseaseKey == "MartiseDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 5);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 4);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 0);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 0);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 0);
        }

        if (DiseaseKey == "BigleDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 3);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 1);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 2);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 2);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 5);

        }

        if (DiseaseKey == "PomeDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 4);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 2);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 1);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 1);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 1);
        }

        if (DiseaseKey == "JindoDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 0);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 4);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 1);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 1);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 1);
        }

        if (DiseaseKey == "WelciDisease")
        {
            HaveSkinill = PlayerPrefs.GetInt(DiseaseKey + "HaveSkinill", 5);

            Haveparasite = PlayerPrefs.GetInt(DiseaseKey + "Haveparasite", 5);

            HaveFever = PlayerPrefs.GetInt(DiseaseKey + "HaveFever", 5);

            HaveEyeill = PlayerPrefs.GetInt(DiseaseKey + "HaveEyeill", 5);

            Bruise = PlayerPrefs.GetInt(DiseaseKey + "Bruise", 5);
        }



    }
    public void DogDrag()//강아지 끌기
    {
        // ScreenToWorldPoint treats z as the distance from the camera, so the dog follows the
        // pointer on a plane 100 units in front of the main camera.
        Vector3 MousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100);
        transform.position = Camera.main.ScreenToWorldPoint(MousePosition);
    }

    public void DogDrop()//강아지 놓기
    {
        transform.position = transform.position;
    }

    public void SaveDogName()
    {
        if (DogNameField.text == string.Empty)
        {
            return;
        }//새로고침후 이름을 아직 짓지 않은 강아지들에 notNull에러해결(이름을 공란으로 해 발생 해결)
        // For a non-empty name, the label, the saved-name flag and the name string are stored, and
        // then the input field is hidden. Start reads these same keys on the next run.
        if (DogNameField.text != string.Empty)
        {
            DogNameTxt.text = DogNameField.text;

            isHaveName =1;
            PlayerPrefs.SetInt(HaveNameKey, isHaveName);

            PlayerPrefs.SetString(key, DogNameTxt.text);

            DognameFieldObj.SetActive(false);
        }
    }

    private void Start()
    {
        talkingBox = transform.GetComponentInChildren<TalkingBox>();

        // The name field's visibility below depends on the loaded name text, not on isHaveName.
        isHaveName = PlayerPrefs.GetInt(HaveNameKey, 0);

        DogNameTxt.text = PlayerPrefs.GetString(key, string.Empty);

        HaveLove = PlayerPrefs.GetFloat(HaveLovekey, 0);

        MovePower = 1f;

        // These lookups expect children named exactly "DogSpr" and "Interact". Update also finds
        // "DogSpr" again every frame.
        DogAni = transform.Find("DogSpr").GetComponent<Animator>();

        InteractB = transform.Find("Interact").gameObject;

        InteractBAni = transform.Find("Interact").GetComponent<Animator>();

        dataControl = FindObjectOfType<dataControl>();

        LoadDisease();

        StartCoroutine("DogMoving");

        StartCoroutine("DogDung");

        if (DogNameTxt.text == string.Empty)
        {
            DognameFieldObj.SetActive(true);
        }
        if (DogNameTxt.text != string.Empty)
        {
            DognameFieldObj.SetActive(false);
        }
        // Only the "Mix" dog controls the tutorial text, and it hides that text once the dog has
        // been named.
        if (key == "Mix")
        {
            if (isHaveName == 1)
            {
                TutorialTxt.text = string.Empty;

                TutorialTxtObj.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Each cycle holds a random state for 3 seconds, then idle (4) for 2 seconds, then starts a
    /// fresh copy of itself. The dog therefore alternates between a random move and rest every 5
    /// seconds.
    /// </summary>
    IEnumerator DogMoving()
    {
        RandomRange = Random.Range(0, 5);
        yield return new WaitForSeconds(3f);
        RandomRange = 4;
        yield return new WaitForSeconds(2f);
        StartCoroutine("DogMoving");

    }

    /// <summary>
    /// Every 15 seconds this spawns one Dung prefab loaded from Resources and then restarts itself.
    /// With Toilet below 1 the dung appears beside the dog; with Toilet above 0 it appears at the
    /// toilet's origin.
    /// </summary>
    IEnumerator DogDung()
    {
        yield return new WaitForSeconds(15f);

        if (dataControl.Toilet < 1)
        {
            GameObject dung = Instantiate(Resources.Load("Prefabs/Dung")) as GameObject;

            // Parenting to the dog first lets the local offset (-31, -44) place the dung relative
            // to the dog. Reparenting to the dog's parent keeps that world position, because
            // SetParent keeps world position by default, and the dung then stays put as the dog
            // walks.
            dung.transform.SetParent(transform);

            dung.transform.localScale = new Vector3(1f, 1f, 0);
            dung.transform.localPosition = new Vector3(-31f, -44f, 0f);
            dung.transform.SetParent(transform.parent);
            dung.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        if (dataControl.Toilet > 0)
        {
            GameObject dung = Instantiate(Resources.Load("Prefabs/Dung")) as GameObject;

            // Zero local position puts each dung on ToiletTr's origin.
            dung.transform.SetParent(ToiletTr);

            dung.transform.localPosition = new Vector3(0f, 0f, 0f);

            dung.transform.localScale = new Vector3(1f, 1f, 0);
        }
        StartCoroutine("DogDung");

    }


    /// <summary>
    /// Long-press handler: HoldingDog starts it and EndHoldDog stops it, so ClickDog runs only if
    /// the press lasts 0.5 seconds and the dog is named. A release after 0.3 seconds stops the
    /// wait, and nothing opens.
    /// </summary>
    public IEnumerator HoldDog()
    {
        yield return new WaitForSeconds(0.5f);
        if (isHaveName == 0)
        {
            yield break;
        }
        else if (isHaveName == 1)
        {
            ClickDog();
            yield break;
        }



    }
    public void HoldingDog()
    {
        StartCoroutine("HoldDog");
    }
    public void EndHoldDog()
    {
        // Stopping by name works because HoldingDog started the coroutine with the same string
        // name.
        StopCoroutine("HoldDog");

    }

    /// <summary>
    /// The first call opens the interaction menu. The second plays a Talk line and closes the menu.
    /// </summary>
    public void ClickDog()
    {
        if (IsInteractOpen == false)
        {
            IsInteractOpen = true;
            InteractB.SetActive(true);
            InteractBAni.SetTrigger("OpenInteract");

        }
        else if (IsInteractOpen == true)
        {
            talkingBox.StartCoroutine("Talk");
            IsInteractOpen = false;
            InteractBAni.SetTrigger("CloseInteract");
            InteractB.SetActive(false);

        }

    }

    public void ClickHug()
    {
        // A hug costs 1 attention and gives 0.1 love. With Attention at 0.8, the else branch
        // instead shows the shared announce message, which AnnounceTrueFalseWait hides after one
        // second.
        if (dataControl.Attention >= 1)
        {
            talkingBox.StartCoroutine("Talk");
            DogReactAni.SetTrigger("DogHug");
            dataControl.AttentionEarnCount++;

            dataControl.Attention -= 1f;
            HaveLove += 0.1f;
            // Love is stored per dog under HaveLovekey, while attention and the counters are
            // shared state on dataControl.
            PlayerPrefs.SetFloat(HaveLovekey, HaveLove);
            dataControl.Save();

            DogreactTxt.text = "+0.1";

            IsInteractOpen = false;

            InteractBAni.SetTrigger("CloseInteract");
            InteractB.SetActive(false);

        }
        else if (dataControl.Attention < 1)
        {
            dataControl.AnnounceTxtObj.SetActive(true);
            StartCoroutine("AnnounceTrueFalseWait");
            dataControl.AnnounceTxtAni.SetTrigger("AnnounceOn");
            dataControl.AnnounceTxt.text = "애정이 부족해.";
        }
        

    }
    /// <summary>
    /// Shared by all care handlers to hide the announce object one second after it is shown.
    /// </summary>
    public IEnumerator AnnounceTrueFalseWait()
    {
        yield return new WaitForSeconds(1f);
        dataControl.AnnounceTxtObj.SetActive(false);

        StopCoroutine("AnnounceTrueFalseWait");
    }
    public void ClickRub()
    {
        // A rub costs 2 attention for 0.2 love, the same rate as a hug.
        if (dataControl.Attention >= 2)
        {
            talkingBox.StartCoroutine("Talk");
            DogReactAni.SetTrigger("DogRub");
            DogreactTxt.text = "+0.2";
            dataControl.AttentionEarnCount++;

            dataControl.Attention -= 2f;
            HaveLove += 0.2f;
            PlayerPrefs.SetFloat(HaveLovekey, HaveLove);

            dataControl.Save();
            InteractBAni.SetTrigger("CloseInteract");
            IsInteractOpen = false;
            InteractB.SetActive(false);

        }
        else if (dataControl.Attention < 2)
        {
            dataControl.AnnounceTxtObj.SetActive(true);
            StartCoroutine("AnnounceTrueFalseWait");
            dataControl.AnnounceTxtAni.SetTrigger("AnnounceOn");
            dataControl.AnnounceTxt.text = "애정이 부족해.";
        }
    }
    public void ClickSnack()
    {
        // Needs both a snack and 1.5 attention. The else condition is the exact opposite, so with
        // 3 snacks but 1.2 attention the notice shows and nothing is spent.
        if (dataControl.SneckItem >= 1 && dataControl.Attention >= 1.5)
        {
            talkingBox.StartCoroutine("Talk");
            DogreactTxt.text = "+0.3";
            DogReactAni.SetTrigger("DogEat");
            dataControl.AttentionEarnCount++;
            dataControl.Attention -= 1.5f;
            dataControl.SnackUseCount++;

            dataControl.SneckItem--;
            HaveLove += 0.3f;
            PlayerPrefs.SetFloat(HaveLovekey, HaveLove);

            dataControl.Save();
            InteractBAni.SetTrigger("CloseInteract");
            IsInteractOpen = false;
            InteractB.SetActive(false);
        }
        else if (dataControl.SneckItem < 1 || dataControl.Attention < 1.5f)
        {
            dataControl.AnnounceTxtObj.SetActive(true);
            StartCoroutine("AnnounceTrueFalseWait");
            dataControl.AnnounceTxtAni.SetTrigger("AnnounceOn");
            dataControl.AnnounceTxt.text = "애정 또는 간식이 부족해.";
        }

    }

    public void ClickShampoo()
    {
        // A shampoo spends one item and 1 attention for 0.6 love, and the use is counted in
        // ShampooUseCount.
        if (dataControl.ShampooItem >= 1 && dataControl.Attention >= 1)
        {
            talkingBox.StartCoroutine("Talk");
            DogreactTxt.text = "+0.6";

            DogReactAni.SetTrigger("DogShampoo");
            dataControl.AttentionEarnCount++;
            dataControl.Attention -= 1f;
            dataControl.ShampooUseCount++;

            dataControl.ShampooItem--;
            HaveLove += 0.6f;
            PlayerPrefs.SetFloat(HaveLovekey, HaveLove);

            dataControl.Save();
            InteractBAni.SetTrigger("CloseInteract");
            IsInteractOpen = false;
            InteractB.SetActive(false);

        }
        else if (dataControl.ShampooItem < 1 || dataControl.Attention < 1)
        {
            dataControl.AnnounceTxtObj.SetActive(true);
            dataControl.AnnounceTxtAni.SetTrigger("AnnounceOn");
            StartCoroutine("AnnounceTrueFalseWait");
            dataControl.AnnounceTxt.text = "애정 또는 샴푸가 부족해.";
        }
    }

    public void ClickBrush()
    {
        // Brushing gives the most love, 0.8, for only 0.5 attention plus one brush item.
        if (dataControl.BrushItem >= 1 && dataControl.Attention >= 0.5)
        {
            talkingBox.StartCoroutine("Talk");
            DogReactAni.SetTrigger("DogBrush");
            DogreactTxt.text = "+0.8";

            dataControl.AttentionEarnCount++;
            dataControl.Attention -= 0.5f;

            dataControl.BrushItem--;
            HaveLove += 0.8f;
            PlayerPrefs.SetFloat(HaveLovekey, HaveLove);

            dataControl.Save();
            InteractBAni.SetTrigger("CloseInteract");
            IsInteractOpen = false;
            InteractB.SetActive(false);
        }
        else if (dataControl.BrushItem < 1 || dataControl.Attention < 0.5)
        {
            dataControl.AnnounceTxtObj.SetActive(true);
            dataControl.AnnounceTxtAni.SetTrigger("AnnounceOn");
            StartCoroutine("AnnounceTrueFalseWait");
            dataControl.AnnounceTxt.text = "애정 또는 브러쉬가 부족해.";
        }
    }

    public void ClickHospitel()
    {
        InteractBAni.SetTrigger("CloseInteract");
        IsInteractOpen = false;
        InteractB.SetActive(false);

        // The two-argument Vector3 constructor sets z to 0, so the dog lands at the hospital
        // marker's x and y on the z = 0 plane.
        transform.position = new Vector3(hospitel.DogPosition.position.x, hospitel.DogPosition.position.y);
        HospitelObj.SetActive(true);
        // Hands this dog to the hospital object and sets isInHospitel, which makes Update stop
        // wandering and play the hospital animation.
        hospitel.dog = this;
        HospitelDogNameTxt.text = DogNameTxt.text;
        isInHospitel = 1;
    }
    public void LoveSliderStat()
    {
        // The range is set before the value is assigned, and a slider clamps to its range, so a
        // love value above 100 shows as full.
        LoveSlider.minValue = 0;
        LoveSlider.maxValue = 100;
        LoveSlider.value = HaveLove;
    }
    public void ClickInfo()
    {
        LoveSliderStat();
        Information.SetActive(true);
        InfoDogNameTxt.text = DogNameTxt.text;

        InteractBAni.SetTrigger("CloseInteract");
        IsInteractOpen = false;
        dogSprite.DogMind();

        // Each breed branch sets the slider from the sibling object named like key under the same
        // parent and shows HaveLove out of 100 (for example "2.5/100"). It also builds a fixed
        // Korean story with the dog's saved name spliced in. A key that matches no branch leaves
        // the story text unchanged.
        if (key == "Martise")
        {
            
            
            LoveSlider.value = transform.parent.Find("Martise").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";
            

            storyTxt.text = " 어느 방송프로그램에서 마르티즈는 영리하고 귀여운 반려견으로 소개되었습니다." +
                "\n\n" + "귀엽고 총명한 모습덕분에 그해에 마르티즈는 많은 인기를 누리며 분양되었습니다." + "\n\n" +
                "분양후 강아지였을때엔 작고 귀여웠지만 성장하면서 몸집과 목소리도 커지게 되었으며 방송과는 다르게 총명하지 않거나 귀여운 모습이 많이 사라졌습니다.\n\n결국 방송이 나온해에" +
                " 유기된 개들\n 중 마르티즈가 제일 많았습니다." + DogNameTxt.text + "역시 고속도로휴게소에\n 유기되었고 다행스럽게도 동물구조협회에서 구조하였습니다." + "\n\n" + "텔레비젼에서 나온 마르티즈를 바라보는 우리의 시선은 존중받는 생명체가 아닌 반짝유행하는귀여운 장난감이었을 뿐이었습니다.";

        }

        if (key == "Mix")
        {
            LoveSlider.value = transform.parent.Find("Mix").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";

            storyTxt.text = "믹스견이라는 이유로 유기된 " + DogNameTxt.text + "은(는) 떠돌이 강아지였지만 동네사람들의 귀여움을 한몸에 받는" +
               " 강아지였습니다." + "\n\n" +
               "어느날 떠돌이강아지들을 잡고다니는 개장수가" + DogNameTxt.text +
               "을(를) 잡기위해 자주다니는 길목에 올가미를 설치했습니다." + "\n\n" +
               "평소 사람들을 잘 따르던" + DogNameTxt.text + "은(는) 의심없이" + " 올가미에 다가갔다가 올가미에 목이 옥죄게 되었습니다." + "\n\n" +
               "탈출에는 성공했지만 계속 목을 죄여오는 올가미때문에 사람들이 구조를 하려했지만 이미 경계심이 심해진 " +
               DogNameTxt.text + "을(를)구조하기엔 힘들게 되었습니다." + "\n\n " +
               "결국 동물구조협회가 나서 구조에 성공하였고 지칠대로 지친" + DogNameTxt.text + "을(를)" + " 내가 책임지려고 합니다.";
        }
        if (key == "Bigle")
        {
            LoveSlider.value = transform.parent.Find("Bigle").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";
            storyTxt.text = " 타 보호소에서" + DogNameTxt.text + "(은)는 안락사 명단에 있던 강아지였습니다." + "\n\n" +
               "유기되는 개와 고양이의 개체수를 조절하기 위해 보호소에서 10일간의 공고기간을 거쳐" +
               " 보호하고, 그후에는 안락사할 수 있도록 규정하고 있습니다." + "\n\n " +
               "안락사를 하지 않는 보호소도 있지만 사람은 이기심과 욕심으로" +
               " 준비없이 분양을 받습니다." + "\n\n " +
               "하지만 얼마못가 귀찮아서, 이제 귀엽지 않아서 라는 이유로 매 해" +
               " 많은 유기견이 발생되고 있습니다." + "\n\n " +
               "그렇지만 보호소에서 안락사가 진행된다고 폐지 할수도 없는 노릇입니다." + "\n\n " +
               "하지만 유기가 없다면 유기견 보호소도 안락사도 필요 없을 것입니다.";
        }
        if (key == "Pome")
        {
            LoveSlider.value = transform.parent.Find("Pome").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";

            storyTxt.text = DogNameTxt.text + "이는 주인이 이사를 하며 유기되었습니다." + "\n\n" +
                "혼자는 외롭고 쓸쓸하다는 이유로 입양 하였다가" + " 이사를 가게 되며 애물단지가 된" + DogNameTxt.text + "(을)를" + " 유기한것입니다." + "\n\n" +
                " 하지만 그럼에도 불구하고" + DogNameTxt.text +
                "(은)는 주인과 같이 살던 그곳에서" + " 주인을 계속 기다렸습니다." + "\n\n" +
                "주인과 비슷한 체격을 보면 따라 갔고 " +
                "주인이 아닌걸 확인하고 다시 돌아와" +
                " 오지 않을 주인을 기다렸습니다.";
        }
        if (key == "Jindo")
        {
            LoveSlider.value = transform.parent.Find("Jindo").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";


            storyTxt.text = " 타 보호소에서" + DogNameTxt.text + "이는 안락사 명단에 있던 강아지였습니다." + "\n\n" +
               "많이 유기되는 개와 고양이의 개체수를 조절하기 위해 보호소에서 10일간의 공고기간을 거쳐" +
               " 보호를 하고 이후 안락사할 수 있도록 규정하고 있습니다" + "\n\n" + "안락사를 하지 않는 보호소도 있지만 사람의" + " 이기심과 욕심으로 준비없는 분양을 받고 귀찮아서,귀엽지 않아서 라는" +
               " 이유로 매 해 많은 유기견이 발생이 되고있습니다." + "\n\n" +
               "보호소 운영을 하기위해 폐지 할수도 없는 논란이 많은 제도지만" + " 유기가 없다면 유기견 보호소도 안락사도 없을 것이다.";
        }
        if (key == "Welci")
        {
            LoveSlider.value = transform.parent.Find("Welci").GetComponent<Dog>().HaveLove;
            LoveSliderTxt.text = HaveLove + "/100";


            storyTxt.text = " 타 보호소에서" + DogNameTxt.text + "이는 안락사 명단에 있던 강아지였습니다." + "\n\n" +
               "많이 유기되는 개와 고양이의 개체수를 조절하기 위해 보호소에서 10일간의 공고기간을 거쳐" +
               " 보호를 하고 이후 안락사할 수 있도록 규정하고 있습니다" + "\n\n" + "안락사를 하지 않는 보호소도 있지만 사람의" + " 이기심과 욕심으로 준비없는 분양을 받고 귀찮아서,귀엽지 않아서 라는" +
               " 이유로 매 해 많은 유기견이 발생이 되고있습니다." + "\n\n" +
               "보호소 운영을 하기위해 폐지 할수도 없는 논란이 많은 제도지만" + " 유기가 없다면 유기견 보호소도 안락사도 없을 것이다.";
        }


    }


    /// <summary>
    /// Button that opens the dog's menu. Update keeps it interactable only while the dog is named,
    /// and checks this only while isInHospitel is 0.
    /// </summary>
    public GameObject ClickDogB;


    /// <summary>
    /// Runs every frame. While isInHospitel is 0 it syncs the button and applies the RandomRange
    /// movement at MovePower times frame time, so at MovePower 1 a 3-second walk covers about 3
    /// units.
    /// </summary>
    public void Update()
    {
        if (isInHospitel == 0)
        {
            if (isHaveName == 0)
            {
                ClickDogB.GetComponent<Button>().interactable = false;
            }
            if (isHaveName == 1)
            {
                ClickDogB.GetComponent<Button>().interactable = true;
            }

            if (RandomRange == 0)
            {
                // The trigger is set again on every frame for as long as the state holds.
                DogAni.SetTrigger("DogWalk");
                // Flipping DogSpr's x scale faces the sprite right for state 0 and left for state
                // 1. The vertical states keep the last facing.
                transform.Find("DogSpr").localScale = new Vector3(1, 1, 1);
                transform.Translate(new Vector3(MovePower * Time.deltaTime, 0f, 0f));
            }
            if (RandomRange == 1)
            {
                DogAni.SetTrigger("DogWalk");
                transform.Find("DogSpr").localScale = new Vector3(-1, 1, 1);
                transform.Translate(new Vector3(-MovePower * Time.deltaTime, 0f, 0f));
            }

            if (RandomRange == 2)
            {
                DogAni.SetTrigger("DogWalk");
                transform.Translate(new Vector3(0f, MovePower * Time.deltaTime, 0f));
            }
            if (RandomRange == 3)
            {
                DogAni.SetTrigger("DogWalk");
                transform.Translate(new Vector3(0f, -MovePower * Time.deltaTime, 0f));
            }
            if (RandomRange == 4)
            {
                DogAni.SetTrigger("DogIdle");
                transform.Translate(new Vector3(0f, 0f, 0f));
            }
        }

        // The hospital state does its own per-frame work: the sprite faces right, the hospital
        // trigger is set and the dog does not move.
        if (isInHospitel == 1)
        {
            DogAni.SetTrigger("DogHospitel");
            transform.Find("DogSpr").localScale = new Vector3(1, 1, 1);
            transform.Translate(new Vector3(0f, 0f, 0f));
        }
    }
}
