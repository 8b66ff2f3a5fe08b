using System.Collections;

using System.Collections.Generic;

using UnityEngine;



public class Dung : MonoBehaviour

{

    public dataControl dataControl;



    public Animator GoldOutAni;

    bool isClicked;





    // Use this for initialization

    public void Start()

    {



        dataControl = FindObjectOfType<dataControl>();





    }



    /// <summary>
    /// Each dropping pays once: one gold and 0.3 attention, saved straight away. A tap during the
    /// 0.22 s before it is destroyed does nothing.
    /// </summary>
    public void ClickDung()

    {

        if (isClicked)
        {
            return;
        }

        isClicked = true;

        dataControl.DungClickCount++;

        dataControl.AttentionEarnCount += 0.3f;

        dataControl.Attention += 0.3f;

        dataControl.GoldEarnCount++;

        dataControl.Gold++;

        StartCoroutine("GoldOut");

        dataControl.Save();

    }

    /// <summary>
    /// The 0.22 s wait lets the gold animation start before the dropping is destroyed.
    /// </summary>
    public IEnumerator GoldOut()

    {

        GoldOutAni.SetTrigger("GoldUp");

        yield return new WaitForSeconds(0.22f);

        Destroy(gameObject);

    }

}
