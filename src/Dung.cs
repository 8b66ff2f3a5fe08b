using System.Collections;

using System.Collections.Generic;

using UnityEngine;



public class Dung : MonoBehaviour

{

    public dataControl dataControl;



    public Animator GoldOutAni;





    // Use this for initialization

    public void Start()

    {



        dataControl = FindObjectOfType<dataControl>();





    }



    /// <summary>
    /// Each tap gives one gold and 0.3 attention, and saves straight away.
    /// </summary>
    public void ClickDung()

    {

        dataControl.DungClickCount++;

        dataControl.AttentionEarnCount += 0.1f;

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
