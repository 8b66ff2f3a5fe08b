/*
 * Handles the option-screen buttons: manual save through dataControl, opening two external web
 * pages in the browser, and quitting the application.
 */
using UnityEngine;



public class Option : MonoBehaviour

{

    public dataControl dataControl;





    public void ClickSave()

    {

        dataControl.Save();



    }

    public void ClickCafe()

    {

        Application.OpenURL("http://m.cafe.naver.com/samplepetcafe");

    }

    public void ClickReview()

    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Company.LonelyDog");

    }

    public void ClickQuitB()

    {

        Application.Quit();

    }

}
