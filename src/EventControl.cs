/*
 * Shows one-time reward popups once progress thresholds in dataControl are reached, and hides each
 * for good once it is claimed. Each of the five is tracked by an int flag stored in PlayerPrefs.
 * Start loads the flags, and Update runs EventObjControl every frame. Each Click handler grants
 * its reward through dataControl, saves, sets its flag to 2 and saves the flags.
 */
using UnityEngine;



public class EventControl : MonoBehaviour

{



    public dataControl dataControl;



    public GameObject ToyEventObj;

    public GameObject SnackEventObj;

    public GameObject HouseEventObj;

    public GameObject GoldEventObj;

    public GameObject AttentionEventObj;



    /// <summary>
    /// Flags read and written under the same PlayerPrefs key names; 2 marks a claimed event, and
    /// the default on first run is 0.
    /// </summary>
    public int isToyEvent;

    public int isSnackEvent;

    public int isHouseEvent;

    public int isGoldEvent;

    public int isAttentionEvent;

    // Use this for initialization

    public void Start()

    {

        LoadEvent();

    }



    /// <summary>
    /// Writes all five flags every time it is called, whichever one changed.
    /// </summary>
    public void SaveEvent()

    {

        PlayerPrefs.SetInt("isToyEvent", isToyEvent);

        PlayerPrefs.SetInt("isSnackEvent", isSnackEvent);

        PlayerPrefs.SetInt("isHouseEvent", isHouseEvent);

        PlayerPrefs.SetInt("isGoldEvent", isGoldEvent);

        PlayerPrefs.SetInt("isAttentionEvent", isAttentionEvent);



    }



    /// <summary>
    /// A missing key yields 0, so a fresh install starts with every event unclaimed.
    /// </summary>
    public void LoadEvent()

    {

        isToyEvent = PlayerPrefs.GetInt("isToyEvent", 0);

        isSnackEvent = PlayerPrefs.GetInt("isSnackEvent", 0);

        isHouseEvent = PlayerPrefs.GetInt("isHouseEvent", 0);

        isGoldEvent = PlayerPrefs.GetInt("isGoldEvent", 0);

        isAttentionEvent = PlayerPrefs.GetInt("isAttentionEvent", 0);

    }



    /// <summary>
    /// The four object-based events grant attention: 10 toy, 15 snack, 20 house, 25 gold.
    /// </summary>
    public void ClickToyEvent()

    {

        dataControl.AttentionEarnCount += 10;

        dataControl.Attention += 10;

        dataControl.Save();

        isToyEvent = 2;

        SaveEvent();

    }

    public void ClickSnackEvent()

    {

        dataControl.AttentionEarnCount += 15;

        dataControl.Attention += 15;

        dataControl.Save();

        isSnackEvent = 2;

        SaveEvent();

    }

    public void ClickHouseEvent()

    {

        dataControl.AttentionEarnCount += 20;

        dataControl.Attention += 20;

        dataControl.Save();

        isHouseEvent = 2;

        SaveEvent();

    }

    public void ClickGoldEvent()

    {

        dataControl.AttentionEarnCount += 25;

        dataControl.Attention += 25;

        dataControl.Save();

        isGoldEvent = 2;

        SaveEvent();

    }

    /// <summary>
    /// This one grants 50 gold rather than attention.
    /// </summary>
    public void ClickAttentionEvent()

    {

        dataControl.GoldEarnCount += 50;

        dataControl.Gold += 50;

        dataControl.Save();

        isAttentionEvent = 2;

        SaveEvent();

    }





    /// <summary>
    /// Showing runs before hiding, so a claimed event whose threshold is still met is switched on
    /// and then off again within the same frame and never renders.
    /// </summary>
    public void EventObjControl()

    {

        // Thresholds: Toy above 2, SneckItem at least 10, House exactly 2, Gold at least 150,
        // Attention at least 30. While a threshold holds, SaveEvent is called every frame.
        if(dataControl.Toy>2)

        {

            ToyEventObj.SetActive(true);

            SaveEvent();

        }

        if(dataControl.SneckItem>=10)

        {

            SnackEventObj.SetActive(true);

            SaveEvent();

        }

        if(dataControl.House==2)

        {

            HouseEventObj.SetActive(true);

            SaveEvent();

        }

        if(dataControl.Gold>=150)

        {

            GoldEventObj.SetActive(true);

            SaveEvent();

        }

        if(dataControl.Attention>=30)

        {

            AttentionEventObj.SetActive(true);

            SaveEvent();

        }



        if(isToyEvent==2)

        {

            ToyEventObj.SetActive(false);

        }

        if(isSnackEvent==2)

        {

            SnackEventObj.SetActive(false);

        }

        if(isHouseEvent==2)

        {

            HouseEventObj.SetActive(false);

        }

        if(isGoldEvent==2)

        {

            GoldEventObj.SetActive(false);

        }

        if(isAttentionEvent==2)

        {

            AttentionEventObj.SetActive(false);

        }





    }











    // Update is called once per frame

   



    public void Update()

    {

        // Polled every frame, so popups appear as soon as dataControl values cross a threshold.
        EventObjControl();





    }

}
