/*
 * Works out how long the player was away and hands out an attention reward and dung objects for
 * that gap. Start reads a saved flag and the last exit time from PlayerPrefs, and the quit and
 * pause handlers write them back. It subtracts the exit time from the login time and passes the
 * gap to TimeReward, which calls MakeDung a number of times set by the gap. Update shows the times
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TimeCheckControl : MonoBehaviour
{  
    public Text LoginTimeTxt;
    public Text OldTimeTxt;
    public Text SpentTimeTxt;
    public DateTime LoginTime;
    public DateTime OldTime;
    /// <summary>
    /// Computed once in Start and never updated afterwards, so the displayed gap stays fixed for
    /// the whole session.
    /// </summary>
    public TimeSpan SpantTime;

    /// <summary>
    /// 0 means no exit time has been saved yet, and 1 means one has. FirstAdapt only changes the
    /// in-memory value; it is persisted by the quit and pause handlers.
    /// </summary>
    public int isFirstStart = 0;
    public string OldTimeString;

    //쓰레기
    public GameObject TenSec;
    public int randomX;
    public int RandomY;
    public Transform CanvasTr;
    public Transform ToiletTr;
    public dataControl dataControl;

    public GameObject FirststartObj;

    public GameObject TimeCheckP;
    public Text TimeCheckTxt;

    void Start()
    {
        LoginTime= DateTime.Now;
        isFirstStart = PlayerPrefs.GetInt("isFirststart",0);
        // Must run after the flag is read, so the first-start object matches the saved state.
        FirststartObjShow();
        if (isFirstStart == 1)
        {
            OldTimeString = PlayerPrefs.GetString("OldTime", "MMddyyyyHHmmss");
            // ParseExact only succeeds if the stored string matches this exact format, which is
            // the one the quit and pause handlers write.
            OldTime = DateTime.ParseExact(OldTimeString, "MMddyyyyHHmmss", null);
        }
        // On a first start OldTime is still default(DateTime), so this gap is enormous, but
        // TimeReward ignores it because the flag is 0.
        SpantTime = LoginTime - OldTime;
        TimeReward();
    }

    public void FirstAdapt()
    {
        isFirstStart = 1;
        FirststartObj.SetActive(false);
    }

    public void FirststartObjShow()
    {
        if (isFirstStart == 0)
        {
            FirststartObj.SetActive(true);
        }
        if (isFirstStart == 1)
        {
            FirststartObj.SetActive(false);
        }
    }

    public void MakeDung()
    {
        // The two conditions are complementary, so each call places exactly one dung. Random.Range
        // with ints excludes the maximum, so x falls in -300..299 and y in -200..199 in canvas
        // local units.
        if (dataControl.Toilet <1)
        {
            Debug.Log("바닥똥");
            randomX = UnityEngine.Random.Range(-300, 300);
            RandomY = UnityEngine.Random.Range(-200, 200);
            GameObject g = Instantiate(Resources.Load("Prefabs/Dung")) as GameObject;
            g.transform.SetParent(CanvasTr);
            g.transform.localPosition = new Vector3(randomX, RandomY, 0f);
            g.transform.localScale = new Vector3(1, 1, 0);
        }
        if (dataControl.Toilet>0)
        {
            Debug.Log("장실똥");
            GameObject g = Instantiate(Resources.Load("Prefabs/Dung")) as GameObject;
            g.transform.SetParent(ToiletTr);
            g.transform.localPosition = new Vector3(0, 0, 0);
            g.transform.localScale = new Vector3(1, 1, 0);
        }
    }

    public void TimeReward()
    {
        // Tiers are tested from the longest gap down, so only one applies. For example, 3h30m is
        // 12600 s: it fails the 14400 test and passes 10800, giving +3 attention and 8 dungs. Gaps
        // of 3600 s or less give nothing and leave the panel hidden.
        if (isFirstStart == 1)
        {
            if (SpantTime.TotalSeconds > 18000)
            {
                TimeCheckP.SetActive(true);
                TimeCheckTxt.text = "접속 보상:+10";
                dataControl.Attention += 10;
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
            }
            else if (SpantTime.TotalSeconds > 14400)
            {
                TimeCheckP.SetActive(true);
                TimeCheckTxt.text = "접속 보상:+4";
                dataControl.Attention += 4;
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
            }
            else if (SpantTime.TotalSeconds > 10800)
            {
                TimeCheckP.SetActive(true);
                TimeCheckTxt.text = "접속 보상:+3";
                dataControl.Attention += 3;
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
            }
            else if (SpantTime.TotalSeconds > 7200)
            {
                TimeCheckP.SetActive(true);
                TimeCheckTxt.text = "접속 보상:+2";
                dataControl.Attention += 2;
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
                MakeDung();
            }
            else if (SpantTime.TotalSeconds > 3600)
            {
                TimeCheckP.SetActive(true);
                TimeCheckTxt.text = "접속 보상:+1";
                dataControl.Attention += 1;
                MakeDung();
                MakeDung();
                MakeDung();
            }
        }
    }
    public void CloseTimeCheckpB()
    {
        TimeCheckP.SetActive(false);
    }
    public void OnApplicationQuit()
    {
        isFirstStart = 1;
        PlayerPrefs.SetInt("isFirststart", isFirstStart);
        // The saved time uses the same format that Start parses.
        PlayerPrefs.SetString("OldTime", DateTime.Now.ToString("MMddyyyyHHmmss"));
    }
    public void OnApplicationPause(bool pause)
    {
        // Saves only when the app goes into the background, not when it resumes.
        if(pause)
        {
            isFirstStart = 1;
            PlayerPrefs.SetInt("isFirststart", isFirstStart);
            PlayerPrefs.SetString("OldTime", DateTime.Now.ToString("MMddyyyyHHmmss"));
        }
    }
   
    void Update()
    {
        LoginTimeTxt.text = "로그인시각은"+ LoginTime;
        if (isFirstStart == 1)
        {
            OldTimeTxt.text = "끝낸시각은" + OldTime;
            // Hours come from TotalHours truncated to an integer, so a 26-hour gap shows as 26
            // rather than wrapping at 24. Minutes and seconds are the remainder components.
            SpentTimeTxt.text = "흐른시간은" + (int)SpantTime.TotalHours+" 시간 " + SpantTime.Minutes + " 분 "+ SpantTime.Seconds + " 초 ";
        }
    }
}
