/*
 * Runs the hospital panel for one dog. Each frame it labels each of five ailment levels and
 * enables a cure button only when the ailment is above 0 and gold covers its price. Each cure
 * handler pays that same price, lowers the ailment by one, adds a little attention and saves
 * through dog and dataControl. Close puts the dog back to a walk or idle animation at the origin
 * and hides the panel. Update reads dog every frame, so dog has to be assigned while this
 * component is updating.
 */
using UnityEngine;

using UnityEngine.UI;

public class Hospitel : MonoBehaviour

{

    public dataControl dataControl;



    /// <summary>
    /// The dog being treated. Close sets it back to null.
    /// </summary>
    public Dog dog;



    public Transform DogPosition;



    public GameObject HospitelObj;





    public Text DogNameTxt;

    public Text skinillTxt;

    public Text ParasiteTxt;

    public Text FeverTxt;

    public Text EyeillTxt;

    public Text BruiseTxt;



    public GameObject SkinCureB;

    public GameObject ParasiteCureB;

    public GameObject FeverCureB;

    public GameObject EyeillCureB;

    public GameObject BruiseCureB;







    /// <summary>
    /// Each button has a pair of complementary conditions, so exactly one of each pair applies and
    /// the button state is always set. Prices are skin 10, parasite 20, fever 10, eye 15 and bruise
    /// 5 gold.
    /// </summary>
    public void ButtonControl()

    {

        // For example, HaveSkinill 3 with Gold 9 fails the price check, so this branch disables
        // the button.
        if(dog.HaveSkinill <= 0 || dataControl.Gold < 10)

        {

            SkinCureB.GetComponent<Button>().interactable = false;

        }

        if(dog.HaveSkinill>0&&dataControl.Gold>=10)

        {

            SkinCureB.GetComponent<Button>().interactable = true;

        }

        // Parasite is the only cure priced at 20, so gold between 10 and 19 leaves it disabled
        // while the 10-gold cures are enabled.
        if (dog.Haveparasite <= 0 || dataControl.Gold < 20)

        {

            ParasiteCureB.GetComponent<Button>().interactable = false;

        }

        if (dog.Haveparasite > 0 && dataControl.Gold >= 20)

        {

            ParasiteCureB.GetComponent<Button>().interactable = true;

        }

        if (dog.HaveFever <= 0 || dataControl.Gold < 10)

        {

            FeverCureB.GetComponent<Button>().interactable = false;

        }

        if (dog.HaveFever > 0 && dataControl.Gold >= 10)

        {

            FeverCureB.GetComponent<Button>().interactable = true;

        }

        if (dog.HaveEyeill <= 0 || dataControl.Gold < 15)

        {

            EyeillCureB.GetComponent<Button>().interactable = false;

        }

        if (dog.HaveEyeill > 0 && dataControl.Gold >= 15)

        {

            EyeillCureB.GetComponent<Button>().interactable = true;

        }

        if (dog.Bruise <= 0 || dataControl.Gold < 5)

        {

            BruiseCureB.GetComponent<Button>().interactable = false;

        }

        if (dog.Bruise > 0 && dataControl.Gold >= 5)

        {

            BruiseCureB.GetComponent<Button>().interactable = true;

        }

    }

    /// <summary>
    /// Maps each ailment level 0 to 5 onto a severity label, 5 being the most severe and 0 normal.
    /// A level outside 0 to 5 matches no branch and the label keeps its last text.
    /// </summary>
    public void TextControl()

    {

        // The ifs are not chained with else, but each compares one field against distinct values,
        // so one label is written per ailment at most.
        if(dog.HaveSkinill==5)

        {

            skinillTxt.text = "피부병:심각";

        }

        if (dog.HaveSkinill == 4)

        {

            skinillTxt.text = "피부병:중증";

        }

        if (dog.HaveSkinill == 3)

        {

            skinillTxt.text = "피부병:경증";

        }

        if (dog.HaveSkinill == 2)

        {

            skinillTxt.text = "피부병:안정필요";

        }

        if (dog.HaveSkinill == 1)

        {

            skinillTxt.text = "피부병:미약";

        }

        if (dog.HaveSkinill == 0)

        {

            skinillTxt.text = "피부병:정상";

        }



        if (dog.HaveFever == 5)

        {

            FeverTxt.text = "고열:심각";

        }

        if (dog.HaveFever == 4)

        {

            FeverTxt.text = "고열:중증";

        }

        if (dog.HaveFever == 3)

        {

            FeverTxt.text = "고열:경증";

        }

        if (dog.HaveFever == 2)

        {

            FeverTxt.text = "고열:안정필요";

        }

        if (dog.HaveFever == 1)

        {

            FeverTxt.text = "고열:미약";

        }

        if (dog.HaveFever == 0)

        {

            FeverTxt.text = "고열:정상";

        }



        if (dog.Haveparasite == 5)

        {

            ParasiteTxt.text = "심장사상충:심각";

        }

        if (dog.Haveparasite == 4)

        {

            ParasiteTxt.text = "심장사상충:중증";

        }

        if (dog.Haveparasite == 3)

        {

            ParasiteTxt.text = "심장사상충:경증";

        }

        if (dog.Haveparasite == 2)

        {

            ParasiteTxt.text = "심장사상충:안정필요";

        }

        if (dog.Haveparasite == 1)

        {

            ParasiteTxt.text = "심장사상충:미약";

        }

        if (dog.Haveparasite == 0)

        {

            ParasiteTxt.text = "심장사상충:정상";

        }



        if (dog.HaveEyeill == 5)

        {

            EyeillTxt.text = "눈병:심각";

        }

        if (dog.HaveEyeill == 4)

        {

            EyeillTxt.text = "눈병:중증";

        }

        if (dog.HaveEyeill == 3)

        {

            EyeillTxt.text = "눈병:경증";

        }

        if (dog.HaveEyeill == 2)

        {

            EyeillTxt.text = "눈병:안정필요";

        }

        if (dog.HaveEyeill == 1)

        {

            EyeillTxt.text = "눈병:미약";

        }

        if (dog.HaveEyeill == 0)

        {

            EyeillTxt.text = "눈병:정상";

        }

        if (dog.Bruise == 5)

        {

            BruiseTxt.text = "멍:심각";

        }

        if (dog.Bruise == 4)

        {

            BruiseTxt.text = "멍:중증";

        }

        if (dog.Bruise == 3)

        {

            BruiseTxt.text = "멍:경증";

        }

        if (dog.Bruise == 2)

        {

            BruiseTxt.text = "멍:안정필요";

        }

        if (dog.Bruise == 1)

        {

            BruiseTxt.text = "멍:미약";

        }

        if (dog.Bruise == 0)

        {

            BruiseTxt.text = "멍:정상";

        }



    }





    // Use this for initialization

    public void Start()

    {

    }



    /// <summary>
    /// Ends the visit. It clears the hospital flag on the dog, restarts its animation, returns it
    /// to the world origin and hides the panel.
    /// </summary>
    public void Close()

    {

        dog.isInHospitel = 0;

        // RandomRange 0 to 3 resumes walking and 4 resumes idling; any other value fires no
        // trigger.
        if (dog.RandomRange == 0 || dog.RandomRange == 1 || dog.RandomRange == 2 || dog.RandomRange == 3)

        {

            dog.DogAni.SetTrigger("DogWalk");

        }

        if (dog.RandomRange == 4)

        {

            dog.DogAni.SetTrigger("DogIdle");

        }



        // Resets z to 0 as well as x and y.
        dog.transform.position = new Vector3(0, 0, 0);

        dog = null;

        HospitelObj.SetActive(false);

    }



    /// <summary>
    /// Each cure relies on ButtonControl enabling its button only when the level is above 0 and
    /// gold covers the price, so a call through the button cannot take either below zero. The dog's
    /// disease state is saved before dataControl.
    /// </summary>
    public void ClickCureSkinill()

    {

        dataControl.Gold -= 10;

        dataControl.SkinkillUseCount++;

        dataControl.Attention += 0.2f;

        dog.HaveSkinill--;

        dog.SaveDisease();

        dataControl.Save();

    }

    /// <summary>
    /// The attention reward grows with price: 0.4 here, 0.2 for the 10- and 15-gold cures, and 0.1
    /// for the 5-gold bruise cure.
    /// </summary>
    public void ClickCureParasite()

    {

        dataControl.Gold -= 20;

        dataControl.Attention += 0.4f;

        dataControl.ParasiteUseCount++;

        dog.Haveparasite--;

        dog.SaveDisease();

        dataControl.Save();

    }

    public void ClickCureFever()

    {

        dataControl.Gold -= 10;

        dataControl.Attention += 0.2f;

        dataControl.FeverUseCount++;

        dog.HaveFever--;

        dog.SaveDisease();

        dataControl.Save();

    }

    public void ClickCureEyeill()

    {

        dataControl.Gold -= 15;

        dataControl.Attention += 0.2f;

        dataControl.EyeillUseCount++;

        dog.HaveEyeill--;

        dog.SaveDisease();

        dataControl.Save();



    }

    public void ClickCureBruise()

    {

        dataControl.Gold -= 5;

        dataControl.Attention += 0.1f;

        dataControl.BruiseUseCount++;

        dog.Bruise--;

        dog.SaveDisease();

        dataControl.Save();



    }

    

    



    /// <summary>
    /// Labels are refreshed before buttons each frame. Neither depends on the other, so the order
    /// only affects which call runs first.
    /// </summary>
    public void Update()

    {

        TextControl();

        ButtonControl();





    }

}
