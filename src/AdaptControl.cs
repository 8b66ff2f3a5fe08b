/*
 * Runs an adoption screen where each of six pets is bought once with the Attention score held in
 * dataControl. Each click handler checks the pet's price against Attention and checks the pet's
 * ownership flag. If both pass, it plays the completion sound, counts the adoption, subtracts the
 * price, sets the flag to 1 and saves. ButtonControl runs every frame from Update and redraws
 * every pet's button and label from those same fields, so a purchase shows on the next frame with
 * no call from the handlers. AdaptCount, raised here, is read by CollectControl as the adoption
 * goal's progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdaptControl : MonoBehaviour
{
    /// <summary>
    /// None of these references are set in code, so each must be linked on the component or the
    /// first access in ButtonControl or a click handler fails.
    /// </summary>
    public SoundControl soundControl;
    public dataControl dataControl;

    public GameObject MixTakeB;
    public GameObject MartiseTakeB;
    public GameObject BigleTakeB;
    public GameObject PomeTakeB;
    public GameObject JindoTakeB;
    public GameObject WelciTakeB;

    public Text MixTakeTxt;
    public Text MartiseTakeTxt;
    public Text BigleTakeTxt;
    public Text PomeTakeTxt;
    public Text JindoTakeTxt;
    public Text WelciTakeTxt;



    // Start is called before the first frame update
    public void Start()
    {

    }

    /// <summary>
    /// Mix has no price: it only needs Attention of zero or more and nothing is subtracted, so a
    /// first click with Attention 0 adopts it and leaves Attention at 0.
    /// </summary>
    public void ClickTakeMix()
    {
        if (dataControl.Attention >= 0 && dataControl.HaveMix == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            // AdaptCount is the value CollectControl shows on its adoption slider, whose target is
            // 10.
            dataControl.AdaptCount++;
            dataControl.HaveMix = 1;
            // Saving only inside the branch means a refused click writes nothing.
            dataControl.Save();
        }
        if (dataControl.Attention < 0 && dataControl.HaveMix == 1)
        {
            return;
        }
    }
    public void ClickTakeMartise()
    {
        // The check and the deduction use the same number, so this branch never drives Attention
        // below zero: with Attention 75, adopting Martise leaves 15.
        if (dataControl.Attention >= 60 && dataControl.HaveMartise == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            dataControl.AdaptCount++;
            dataControl.Attention -= 60;
            dataControl.HaveMartise = 1;
            dataControl.Save();
        }
        if (dataControl.Attention < 60 && dataControl.HaveMartise == 1)
        {
            return;
        }
    }

    /// <summary>
    /// Bigle costs 80: with Attention 100 a click leaves 20 and sets HaveBigle to 1.
    /// </summary>
    public void ClickTakeBigle()
    {
        if (dataControl.Attention >= 80 && dataControl.HaveBigle == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            dataControl.AdaptCount++;
            dataControl.Attention -= 80;
            dataControl.HaveBigle = 1;
            dataControl.Save();
        }
        if (dataControl.Attention < 80 && dataControl.HaveMartise == 1)
        {
            return;
        }
    }
    
    /// <summary>
    /// Prices rise from here: Pome 120, Jindo 180, Welci 250, each following the same check,
    /// deduct, flag and save steps.
    /// </summary>
    public void ClickTakePome()
    {
        if (dataControl.Attention >= 120 && dataControl.HavePome == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            dataControl.AdaptCount++;
            dataControl.Attention -= 120;
            dataControl.HavePome = 1;
            dataControl.Save();
        }
        if (dataControl.Attention < 120 && dataControl.HavePome == 1)
        {
            return;
        }
    }

    public void ClickTakeJindo()
    {
        if (dataControl.Attention >= 180 && dataControl.HaveJindo == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            dataControl.AdaptCount++;
            dataControl.Attention -= 180;
            dataControl.HaveJindo = 1;
            dataControl.Save();
        }
        if (dataControl.Attention < 180 && dataControl.HavePome == 1)
        {
            return;
        }
    }

    public void ClickTakeWelci()
    {
        // With Attention 300, adopting Welci leaves 50.
        if (dataControl.Attention >= 250 && dataControl.HaveWelci == 0)
        {
            soundControl.AdaptCompleteSound.GetComponent<AudioSource>().Play();
            dataControl.AdaptCount++;
            dataControl.Attention -= 250;
            dataControl.HaveWelci = 1;
            dataControl.Save();
        }
        if (dataControl.Attention < 180 && dataControl.HavePome == 1)
        {
            return;
        }
    }
    /// <summary>
    /// Each pet gets up to three checks: owned, affordable, and not affordable. While an ownership
    /// flag is 0 or 1, at most one of them matches. Mix has no not-affordable check, so with
    /// negative Attention and Mix unowned its button keeps whatever state it last had.
    /// </summary>
    public void ButtonControl()
    {
        if(dataControl.HaveMix == 1)
        {
            MixTakeB.GetComponent<Button>().interactable = false;
            MixTakeTxt.text = "입양완료!";
        }
        if(dataControl.Attention >= 0 && dataControl.HaveMix== 0)
        {
            MixTakeB.GetComponent<Button>().interactable = true;
            MixTakeTxt.text = "데려오기!";
        }
        if (dataControl.HaveMartise == 1)
        {
            MartiseTakeB.GetComponent<Button>().interactable = false;
            MartiseTakeTxt.text = "입양완료!";
        }
        if (dataControl.Attention >= 60 && dataControl.HaveMartise == 0)
        {
            MartiseTakeB.GetComponent<Button>().interactable = true;
            MartiseTakeTxt.text = "데려오기!";
        }
        // With Attention 45 and Martise unowned, this branch disables the button and shows the
        // insufficient-attention label until Attention reaches 60.
        if (dataControl.Attention < 60 && dataControl.HaveMartise == 0)
        {
            MartiseTakeB.GetComponent<Button>().interactable = false;
            MartiseTakeTxt.text = "관심도부족!";
        }
        if (dataControl.HaveBigle == 1)
        {
            BigleTakeB.GetComponent<Button>().interactable = false;
            BigleTakeTxt.text = "입양완료!";
        }
        if (dataControl.Attention >= 80 && dataControl.HaveBigle == 0)
        {
            BigleTakeB.GetComponent<Button>().interactable = true;
            BigleTakeTxt.text = "데려오기!";
        }
        if (dataControl.Attention < 80 && dataControl.HaveBigle == 0)
        {
            BigleTakeB.GetComponent<Button>().interactable = false;
            BigleTakeTxt.text = "관심도부족!";
        }

        if (dataControl.HavePome == 1)
        {
            PomeTakeB.GetComponent<Button>().interactable = false;
            PomeTakeTxt.text = "입양완료!";
        }
        if (dataControl.Attention >= 120 && dataControl.HavePome == 0)
        {
            PomeTakeB.GetComponent<Button>().interactable = true;
            PomeTakeTxt.text = "데려오기!";
        }
        if (dataControl.Attention < 120 && dataControl.HavePome == 0)
        {
            PomeTakeB.GetComponent<Button>().interactable = false;
            PomeTakeTxt.text = "관심도부족!";
        }
        if (dataControl.HaveJindo == 1)
        {
            JindoTakeB.GetComponent<Button>().interactable = false;
            JindoTakeTxt.text = "입양완료!";
        }
        if (dataControl.Attention >= 180 && dataControl.HaveJindo == 0)
        {
            JindoTakeB.GetComponent<Button>().interactable = true;
            JindoTakeTxt.text = "데려오기!";
        }
        if (dataControl.Attention < 180 && dataControl.HaveJindo == 0)
        {
            JindoTakeB.GetComponent<Button>().interactable = false;
            JindoTakeTxt.text = "관심도부족!";
        }
        if (dataControl.HaveWelci == 1)
        {
            WelciTakeB.GetComponent<Button>().interactable = false;
            WelciTakeTxt.text = "입양완료!";
        }
        if (dataControl.Attention >= 250 && dataControl.HaveWelci == 0)
        {
            WelciTakeB.GetComponent<Button>().interactable = true;
            WelciTakeTxt.text = "데려오기!";
        }
        if (dataControl.Attention < 250 && dataControl.HaveWelci == 0)
        {
            WelciTakeB.GetComponent<Button>().interactable = false;
            WelciTakeTxt.text = "관심도부족!";
        }


    }
    /// <summary>
    /// Polling every frame keeps the buttons in step with Attention changes made anywhere,
    /// including the rewards CollectControl grants.
    /// </summary>
    public void Update()
    {
        ButtonControl();
    }
}
