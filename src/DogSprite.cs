/*
 * Shows a dog's mood: it takes the breed key and the HaveLove value from the Dog on this object or
 * a parent, and maps them to one of three bands. DogMind writes the matching speech line into
 * DogStatusTxt. DogSprStat swaps the body-part sprites and runs every frame from Update. Start
 * must run before either method, because both read dog and Key. The love bands are shared by the
 * two methods: 0 to 30, above 30 up to 80, and above 80 up to 100.
 */
using UnityEngine;

using UnityEngine.UI;

public class DogSprite : MonoBehaviour

{



    /// <summary>
    /// Found in Start by searching this object and then its ancestors; every later method
    /// dereferences it.
    /// </summary>
    public Dog dog;



    /// <summary>
    /// Scene objects whose SpriteRenderer gets its sprite replaced; each must carry a
    /// SpriteRenderer, or the GetComponent call in DogSprStat returns null.
    /// </summary>
    public GameObject HeadSpr;

    public GameObject Head2Spr;

    public GameObject BodySpr;

    public GameObject SitBodySpr;

    public GameObject TailSpr;

    

    /// <summary>
    /// Leg renderers are only updated for the "Martise" and "Bigle" keys; the other breeds leave
    /// them as set in the scene.
    /// </summary>
    public GameObject BFLegSpr;

    public GameObject BBLegSpr;

    public GameObject LFLegSpr;

    public GameObject FBLegSpr;



    /// <summary>
    /// Copied once from dog.key in Start, so a later change to dog.key is not seen here; every
    /// branch compares it case-sensitively against an exact breed string.
    /// </summary>
    public string Key;



    /// <summary>
    /// UI label that DogMind overwrites; it keeps its old text when no branch matches.
    /// </summary>
    public Text DogStatusTxt;

    


    /// <summary>
    /// Each sprite array is indexed by the love band (0, 1 or 2) in DogSprStat, so slots 0 to 2
    /// must be filled in the inspector for the breeds that use them.
    /// </summary>
    public Sprite[] Head = new Sprite[5];

    public Sprite[] Head2 = new Sprite[5];



    public Sprite[] Body = new Sprite[5];



    public Sprite[] SitBody = new Sprite[5];



    public Sprite[] Tail = new Sprite[5];



    public Sprite[] BFLeg = new Sprite[5];

    public Sprite[] BBLeg = new Sprite[5];



    public Sprite[] LFLeg = new Sprite[5];

    public Sprite[] FBLeg = new Sprite[5];





    /// <summary>
    /// Unity calls Start before the first Update, so dog and Key are ready when DogSprStat first
    /// runs.
    /// </summary>
    void Start()

    {

        // Returns the first Dog on this object or up its parent chain; with none there, dog stays
        // null.
        dog = GetComponentInParent<Dog>();



        Key = dog.key;



        

    }



    /// <summary>
    /// Sets the speech text from breed and love band. Nothing in this class calls it, so the label
    /// only changes when outside code invokes it.
    /// </summary>
    public void DogMind()

    {

       // The four breed blocks are separate ifs, but their keys and bands are disjoint, so at most
       // one assignment happens. An unknown key leaves the text unchanged.
       if(Key == "Martise")

        {

            // Band edges: 30 falls in the lowest band and 30.5 or 31 in the middle one. A value
            // below 0 or above 100 matches nothing and keeps the previous text.
            if(dog.HaveLove>=0 && dog.HaveLove <= 30)

            {

                DogStatusTxt.text = "〃저리가.. 내버려둬...〃";

            }

            if (dog.HaveLove > 30 && dog.HaveLove <= 80)

            {

                DogStatusTxt.text = "〃좋긴한데.. 또 버려지지 않을까?〃";

            }

            if (dog.HaveLove > 80 && dog.HaveLove <= 100)

            {

                DogStatusTxt.text = "〃짱조아!!! 주인님 최고양!!〃";

            }

        }



       if(Key == "Mix")

        {

            if (dog.HaveLove >= 0 && dog.HaveLove <= 30)

            {

                DogStatusTxt.text = "〃몸이 너무 아파.〃";

            }

            if (dog.HaveLove > 30 && dog.HaveLove <= 80)

            {

                DogStatusTxt.text = "〃몸은 괜찮지만 아무것도 하기싫어.〃";

            }

            if (dog.HaveLove > 80 && dog.HaveLove <= 100)

            {

                DogStatusTxt.text = "〃행복해! 놀아줘!〃";

            }

        }



       if(Key == "Pome")

        {

            if (dog.HaveLove >= 0 && dog.HaveLove <= 30)

            {

                DogStatusTxt.text = "〃저리좀가.〃";

            }

            if (dog.HaveLove > 30 && dog.HaveLove <= 80)

            {

                DogStatusTxt.text = "〃아무것도 하기싫어.〃";

            }

            if (dog.HaveLove > 80 && dog.HaveLove <= 100)

            {

                DogStatusTxt.text = "〃좋아!〃";

            }

        }

       if(Key == "Bigle")

        {

            if (dog.HaveLove >= 0 && dog.HaveLove <= 30)

            {

                DogStatusTxt.text = "〃잘못했어요.〃";

            }

            if (dog.HaveLove > 30 && dog.HaveLove <= 80)

            {

                DogStatusTxt.text = "〃왜 잘해줘요?〃";

            }

            if (dog.HaveLove > 80 && dog.HaveLove <= 100)

            {

                DogStatusTxt.text = "〃재밌어!〃";

            }

        }





        

    }



    /// <summary>
    /// Picks sprite index 0, 1 or 2 from the same love bands DogMind uses. For example, HaveLove 55
    /// with Key "Bigle" fails the first test, passes the second, and sets every part to index 1.
    /// Since it runs every frame, each matched branch reassigns its sprites on every Update.
    /// </summary>
    public void DogSprStat()

    {

        

        // Love and key are checked together in each condition. A love value outside 0 to 100, or a
        // key not listed, leaves all sprites as they were.
        if (dog.HaveLove >= 0 && dog.HaveLove <= 30 && Key == "Martise")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[0];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[0];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[0];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[0];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[0];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[0];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[0];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[0];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[0];



        }

        if (dog.HaveLove > 30 && dog.HaveLove <= 80 && Key == "Martise")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[1];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[1];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[1];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[1];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[1];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[1];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[1];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[1];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[1];



        }

        if (dog.HaveLove > 80 && dog.HaveLove <= 100 && Key == "Martise")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[2];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[2];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[2];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[2];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[2];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[2];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[2];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[2];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[2];



        }

        if(dog.HaveLove >= 0 && dog.HaveLove <= 30 && Key == "Bigle")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[0];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[0];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[0];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[0];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[0];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[0];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[0];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[0];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[0];

        }

        if (dog.HaveLove > 30 && dog.HaveLove <= 80 && Key == "Bigle")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[1];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[1];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[1];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[1];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[1];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[1];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[1];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[1];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[1];

        }

        if (dog.HaveLove > 80 && dog.HaveLove <= 100 && Key == "Bigle")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[2];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[2];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[2];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[2];

            BFLegSpr.GetComponent<SpriteRenderer>().sprite = BFLeg[2];

            BBLegSpr.GetComponent<SpriteRenderer>().sprite = BBLeg[2];

            FBLegSpr.GetComponent<SpriteRenderer>().sprite = FBLeg[2];

            LFLegSpr.GetComponent<SpriteRenderer>().sprite = LFLeg[2];



            TailSpr.GetComponent<SpriteRenderer>().sprite = Tail[2];

        }



       // "Mix" and "Pome" change only the head, second head, body and sitting-body sprites; the
       // tail and leg renderers keep whatever they had.
       if(dog.HaveLove >= 0 && dog.HaveLove <= 30 && Key == "Mix")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[0];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[0];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[0];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[0];

        }

       if (dog.HaveLove > 30 && dog.HaveLove <= 80 && Key == "Mix")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[1];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[1];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[1];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[1];

        }

        if (dog.HaveLove > 80 && dog.HaveLove <= 100 && Key == "Mix")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[2];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[2];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[2];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[2];

        }



        if (dog.HaveLove >= 0 && dog.HaveLove <= 30 && Key == "Pome")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[0];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[0];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[0];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[0];

        }

        if (dog.HaveLove > 30 && dog.HaveLove <= 80 && Key == "Pome")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[1];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[1];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[1];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[1];

        }

        if (dog.HaveLove > 80 && dog.HaveLove <= 100 && Key == "Pome")

        {

            HeadSpr.GetComponent<SpriteRenderer>().sprite = Head[2];

            Head2Spr.GetComponent<SpriteRenderer>().sprite = Head2[2];



            BodySpr.GetComponent<SpriteRenderer>().sprite = Body[2];

            SitBodySpr.GetComponent<SpriteRenderer>().sprite = SitBody[2];

        }



    }



   



    // Update is called once per frame

    public void Update()

    {

        // Called every frame, so a change to dog.HaveLove shows up on the next frame without any
        // explicit refresh.
        DogSprStat();



        



    }



}
