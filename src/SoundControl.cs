using UnityEngine;





/// <summary>
/// Holds the sound objects. Only the background music is played from here, once on start.
/// </summary>
public class SoundControl : MonoBehaviour
{

    public GameObject CuteBark;

    public GameObject BigDogBark;

    public GameObject KKingKking;

    public GameObject KKing;

    public GameObject Bgm;

    public GameObject ButtonSound;

    public GameObject AdaptCompleteSound;

    public GameObject AttentionUpSound;



    // Use this for initialization

    void Start()
    {

        Bgm.GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame


    void Update()
    {



    }

}
