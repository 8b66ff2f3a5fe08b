/*
 * Runs the shop screen. Each buy method takes a fixed Gold price from the shared dataControl, adds
 * to an item count and saves. Some buy methods also call ItemShow. Every frame, Update decides
 * which purchase buttons can be clicked from the current Gold and each item's cap, then rewrites
 * the "count/cap" labels. Because of this, a purchase shows up in the buttons and labels on the
 * next frame without the buy methods touching the UI. Every method here reads dataControl, which
 * Start finds in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Store : MonoBehaviour
{
    public GameObject ToyB;
    public GameObject Toy2B;
    public GameObject CousionB;
    public GameObject HouseB;
    public GameObject SnackB;
    public GameObject ShampooB;
    public GameObject BrushB;
    public GameObject ToiletB;

    public Text ToyLimitTxt;
    public Text Toy2LimitTxt;
    public Text CousionLimitTxt;
    public Text HouseLimitTxt;
    public Text SnackLimitTxt;
    public Text ShampooLimitTxt;
    public Text BrushLimitTxt;
    
    /// <summary>
    /// Shared game state that holds Gold and the item counts. Start assigns it by searching the
    /// scene, which replaces anything set in the Inspector.
    /// </summary>
    public dataControl dataControl;

    void Start()
    {
        dataControl = FindObjectOfType<dataControl>();
    }

    /// <summary>
    /// Buy methods are public and take no parameters, so UI button events can call them. Each one
    /// only changes counts; whether the purchase is allowed is decided by ButtonControl enabling
    /// the button.
    /// </summary>
    public void BuyToy()
    {
        dataControl.Gold -= 5;
        dataControl.Toy++;
        dataControl.ItemShow();
        dataControl.Save();
    }
    public void BuyToy2()
    {
        dataControl.Gold -= 5;
        dataControl.Toy2++;
        dataControl.ItemShow();
        dataControl.Save();
    }
    public void Cousion()
    {
        dataControl.Gold -= 8;
        dataControl.Cousion++;
        dataControl.ItemShow();
        dataControl.Save();
    }
    public void BuyHouse()
    {
        dataControl.Gold -= 30;
        dataControl.House++;
        dataControl.ItemShow();
        dataControl.Save();
    }
    /// <summary>
    /// One snack purchase costs 3 Gold and adds 3 to both the bought counter and the held stock
    /// SneckItem. Only SneckItem is checked against the cap.
    /// </summary>
    public void BuySnack()
    {
        dataControl.Gold -= 3;
        dataControl.SnackBuyCount += 3;
        dataControl.SneckItem += 3;
        dataControl.Save();
    }
    /// <summary>
    /// Costs 12 Gold and adds 5 shampoo units, recorded in both ShampooBuyCount and ShampooItem.
    /// </summary>
    public void BuyShampoo()
    {
        dataControl.ShampooBuyCount += 5;
        dataControl.Gold -= 12;
        dataControl.ShampooItem += 5;
        dataControl.Save();
    }
    /// <summary>
    /// Costs 16 Gold and adds 5 to BrushItem.
    /// </summary>
    public void BuyBrush()
    {
        dataControl.Gold -= 16;
        dataControl.BrushItem += 5;
        dataControl.Save();
    }
    public void BuyToilet()
    {
        dataControl.Gold -= 15;
        dataControl.Toilet++;
        dataControl.ItemShow();
        dataControl.Save();
    }

    /// <summary>
    /// For each item the enable test runs first and the disable test second, so the disable test
    /// wins. A button ends up clickable only when Gold covers the price and the count is below its
    /// cap. Example: with Gold 10 and Toy 3, ToyB is enabled and then disabled again.
    /// </summary>
    public void ButtonControl()
    {
        if (dataControl.Gold >= 5)
        {
            ToyB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 5 || dataControl.Toy >= 3)
        {
            ToyB.GetComponent<Button>().interactable = false;
        }

        if (dataControl.Gold >= 5)
        {
            Toy2B.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 5 || dataControl.Toy2 >= 3)
        {
            Toy2B.GetComponent<Button>().interactable = false;
        }

        if (dataControl.Gold >= 8)
        {
            CousionB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 8 || dataControl.Cousion >= 3)
        {
            CousionB.GetComponent<Button>().interactable = false;
        }

        if (dataControl.Gold >= 30)
        {
            HouseB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 30 || dataControl.House >= 2)
        {
            HouseB.GetComponent<Button>().interactable = false;
        }

        // Snack, shampoo and brush are capped by the stock held (the Item fields), so using up
        // stock makes their buttons clickable again.
        if (dataControl.Gold >= 3)
        {
            SnackB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 3 || dataControl.SneckItem >= 10)
        {
            SnackB.GetComponent<Button>().interactable = false;
        }

        if (dataControl.Gold >= 12)
        {
            ShampooB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 12 || dataControl.ShampooItem >= 10)
        {
            ShampooB.GetComponent<Button>().interactable = false;
        }

        if (dataControl.Gold >= 16)
        {
            BrushB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 16 || dataControl.BrushItem >= 10)
        {
            BrushB.GetComponent<Button>().interactable = false;
        }

        // The toilet can be owned only once, so any count of 1 or more disables its button.
        if (dataControl.Gold >= 15)
        {
            ToiletB.GetComponent<Button>().interactable = true;
        }

        if (dataControl.Gold < 15 || dataControl.Toilet >= 1)
        {
            ToiletB.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Each label shows the current count over the same cap that ButtonControl uses. The leading
    /// empty string makes the + operator build a string. The toilet has no label.
    /// </summary>
    public void LimitTxtControl()
    {
        ToyLimitTxt.text = "" + dataControl.Toy + "/3";
        Toy2LimitTxt.text = "" + dataControl.Toy2 + "/3";
        CousionLimitTxt.text = "" + dataControl.Cousion + "/3";
        HouseLimitTxt.text = "" + dataControl.House + "/2";
        SnackLimitTxt.text = "" + dataControl.SneckItem + "/10";
        ShampooLimitTxt.text = "" + dataControl.ShampooItem + "/10";
        BrushLimitTxt.text = "" + dataControl.BrushItem + "/10";
    }

    /// <summary>
    /// Running both every frame keeps the buttons and labels in step with Gold changes made
    /// anywhere in the game.
    /// </summary>
    private void Update()
    {
        ButtonControl();
        LimitTxtControl();
    }
}
