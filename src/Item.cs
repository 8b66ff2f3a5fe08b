/*
 * Places a furniture or toy item at its saved position and, for the listed item keys, makes it pay
 * attention on a timer. Start loads the position from PlayerPrefs under the ItemNameX and
 * ItemNameY keys and starts the timer through ItemDo. OnMouseDrag moves the item with the pointer.
 * SaveItemLocation writes the position back under the same keys.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

public class Item : MonoBehaviour

{

    public dataControl dataControl;



    /// <summary>
    /// These strings are both the PlayerPrefs keys for the position and, in ItemDo, the selector
    /// for the attention timer.
    /// </summary>
    public string ItemNameX;

    public string ItemNameY;



    public float AddAttention;

    public float AddAttentionTime;



    public float X;

    public float Y;





    public  Animator IncreaseLoveAni;

    public  Text IncreaseLoveTxt;

    // Use this for initialization

    public  void Start()

    {

        dataControl = FindObjectOfType<dataControl>();

        // An item with no saved position appears at 0,0.
        X = PlayerPrefs.GetFloat(ItemNameX, 0);

        Y = PlayerPrefs.GetFloat(ItemNameY, 0);





        ItemDo(); 



        // Applied after ItemDo starts the coroutine; the coroutine's first step waits, so the
        // order does not matter.
        transform.position = new Vector3(X, Y, 0);

    }





    /// <summary>
    /// Every listed key starts the same coroutine; any other ItemNameX starts nothing, so that item
    /// earns no attention.
    /// </summary>
    public void ItemDo()

    {

        if (ItemNameX == "ToyX")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Toy2X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Toy3X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Toy21X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Toy22X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Toy23X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "House1X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "House2X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Cousion1X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Cousion2X")

        {

            StartCoroutine("Attention");

        }

        else if (ItemNameX == "Cousion3X")

        {

            StartCoroutine("Attention");

        }

    }



    /// <summary>
    /// Each pass waits AddAttentionTime seconds, then shows the amount, adds it to both counters
    /// and starts a fresh copy of itself. With AddAttention 2 and AddAttentionTime 5, that is +2
    /// every 5 s, or 24 per minute, while the object is active.
    /// </summary>
    public IEnumerator Attention()

    {



        yield return new WaitForSeconds(AddAttentionTime);

        IncreaseLoveAni.SetTrigger("StuffAniDo");

        IncreaseLoveTxt.text = string.Empty + AddAttention;

        dataControl.AttentionEarnCount += AddAttention;

        dataControl.Attention += AddAttention;

        StartCoroutine("Attention");

        

    }



    public void OnMouseDrag()

    {

        // The z of 100 is the distance from the camera used by ScreenToWorldPoint.
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100);

        transform.position = Camera.main.ScreenToWorldPoint(mousePos);

    }

    /// <summary>
    /// Stores only x and y; Start always restores the item with z at 0.
    /// </summary>
    public void SaveItemLocation()

    {

        

        Debug.Log("저장");

        X = transform.position.x;

        Y = transform.position.y;

        PlayerPrefs.SetFloat(ItemNameX, X);

        PlayerPrefs.SetFloat(ItemNameY, Y);

    }

    private void Update()

    {


    }

    

}
