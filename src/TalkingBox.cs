/*
 * Shows a dog's speech bubble. Talk plays a bark, turns the bubble on, fills it with a line from
 * DogTalkStat and hides it again after 2.5 seconds. DogTalkStat picks one of three lines, chosen
 * by the dog's breed key and its HaveLove score, which is split into bands of ten up to 100.
 * DogSound uses the same key to pick one of two bark clips held by SoundControl. Start finds the
 * Dog above this object and a scene object named "SoundControl", and all later methods depend on
 * both being found.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class TalkingBox : MonoBehaviour
{
    /// <summary>
    /// The dog this bubble belongs to. Its key picks the breed's lines and bark, and its HaveLove
    /// picks the band of lines.
    /// </summary>
    public Dog dog;
    /// <summary>
    /// Holds the shared bark AudioSources. DogSound reads them from here rather than from this
    /// class's own CuteBark and BigDogBark fields.
    /// </summary>
    public SoundControl soundControl;

    /// <summary>
    /// The bubble object that Talk turns on and off. DogTalkTxt is the text inside it.
    /// </summary>
    public GameObject TalkingBoxObj;
    public Text DogTalkTxt;
    /// <summary>
    /// Index of the most recently rolled line, from 0 to 2. It is kept as a field, so it still
    /// holds the last roll after DogTalkStat returns.
    /// </summary>
    public int random;

    public GameObject CuteBark;
    public GameObject BigDogBark;


    void Start()
    {
        // Starts searching from the parent, because GetComponentInParent also checks the object it
        // is called on. If this object has no parent, transform.parent is null and this line
        // throws.
        dog = transform.parent.GetComponentInParent<Dog>();
        // GameObject.Find only finds active objects by exact name. If nothing matches,
        // GetComponent is called on null and throws.
        soundControl = GameObject.Find("SoundControl").GetComponent<SoundControl>();
    }

    /// <summary>
    /// Every if statement is tested on its own. The HaveLove bands do not overlap, and within a
    /// band the key and random tests select exactly one line. Example: HaveLove 35, key "Pome" and
    /// random 1 land in the over-30-to-40 band and write its second Pome line. If the key is none
    /// of the six breeds, or HaveLove is above 100, nothing is written and the bubble keeps its
    /// previous text.
    /// </summary>
    public void DogTalkStat()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 0, 1 or 2, one
        // value for each of the three lines per breed.
        random = Random.Range(0, 3);

        // The lowest band has no lower bound, so a HaveLove of zero or below also uses these
        // lines.
        if (dog.HaveLove <= 10)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "목이 아파.";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "무서워.";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "살려주세요..";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "꺼져!";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "안무섭거든?";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "저리가!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "...";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "가려워.";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "조심해야지.";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "뭐야?!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "골목에서 기다려야돼!";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "내 주인이 곧 올거야!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "주인님이 날 찾고있을거야.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "으르릉";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "가까지 오지마.";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "뭐..";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "괜찮아.";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "오지마.";
        }

        // Each band excludes its lower bound and includes its upper one. A HaveLove of exactly 20
        // therefore lands here, not in the next band.
        if (dog.HaveLove > 10 && dog.HaveLove <= 20)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "몸은 괜찮네.";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "이집 주인 믿어도돼?";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "끼잉";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "내가 믿을줄알아?";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "흥.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "만지게는 해줄게.";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = ".";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "또 쫓겨날까?";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "히잉.";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "크흠!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "헥.";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "뭐야?";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "이것 재밌다.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "뭐지?";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "주인님은?";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "크흥.";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "저것봐";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "놀래라.";
        }

        // Over 20 up to 30.
        if (dog.HaveLove > 20 && dog.HaveLove <= 30)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "저사람도 좋아보이네.";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "따듯하다.";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "끼잉";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "헹.";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "흥.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "내털좀봐.";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "산책안가도돼요.";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "가만히 있을게요.";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "끼잉.";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "여기 괜찮네!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "물안줘?";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "밥안줘?";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "고맙다.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "아직 다가오지마.";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "괜찮아.";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "공인가?";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "뼈다귀인가?";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "컹!";
        }

        // Over 30 up to 40.
        if (dog.HaveLove > 30 && dog.HaveLove <= 40)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "내가좋아?";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "안아줘.";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "끼잉";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "킥.";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "흥.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "맛있는거!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "뛰어다녀도 돼요?";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "땅 파도돼나..?";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "가만있자.";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "간식 좋앙!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "난 살이안찌는 타입이야!";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "따듯해랑!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "주인님이 올때까지 이곳을 지켜야지.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "너무 먼곳인가.";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "컹!";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "긁적";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "헥헥";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "좋다.";
        }

        // Over 40 up to 50.
        if (dog.HaveLove > 40 && dog.HaveLove <= 50)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "놀아줘!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "뛰자!";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "왕!";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "오늘밥도 맛있었어.";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "멍!";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "씻는거좋아.";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "놀자!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "놀아야지!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "헥헼헥헼!!";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "살찐듯.";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "시원하당!";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "살빼야징!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "안녕!";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "이상은 없군!";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "같이 놀까?";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "헷!";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "다른 개 소리다!";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "내가 이거 물어왔어.";
        }

        // Over 50 up to 60.
        if (dog.HaveLove > 50 && dog.HaveLove <= 60)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "이거봐!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "고마워!";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "맛있어!";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "오늘은 뭐할거야?";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "힘들어?";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "손길이 부드럽네!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "이거봐요!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "이것좀봐요!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "멋지죠?";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "살빠진듯!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "나도 뛸거야!";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "힘들어?";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "여기서 잘지내자.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "이곳도 좋아.";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "수상한건 없네.";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "머-엉";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "쫑긋";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "큭큭!";
        }

        // Over 60 up to 70.
        if (dog.HaveLove > 60 && dog.HaveLove <= 70)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "오늘도 즐거운하루!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "어디아파요?";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "멋져요!";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "고민있니?";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "놀자.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "이리와봐! 놀자!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "원반도 잘잡아요!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "행복하다!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "(새를 보는중)";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "모해?";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "나가놀자!";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "헥헥!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "잠깐만 놀게.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "위험한건 없어.";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "고양이가 나타났다!";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "장난감 좋아!";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "나랑 놀래?";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "놀자!!";
        }

        // Over 70 up to 80. The two bands after this one repeat the same lines for every breed, so
        // from just above 70 to 100 the dialogue does not change.
        if (dog.HaveLove > 70 && dog.HaveLove <= 80)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "안녕!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "이것좀봐요!";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "아우우우~~~~~~";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "힘내!";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "난 괜찮아.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "고마워!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "고맙습니다!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "사랑해요!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "안아줘요!";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "이거 물어왔어. 너줄게!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "(무당벌레를 보는중)";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "헥헥헥!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "지켜줄게.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "좋은하루!";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "(수상한걸 보는중)";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "공좀 던져줘!";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "폭신하다!";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "내꺼지롱!";
        }

        // Same lines as the band over 70 up to 80.
        if (dog.HaveLove > 80 && dog.HaveLove <= 90)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "안녕!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "이것좀봐요!";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "아우우우~~~~~~";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "힘내!";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "난 괜찮아.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "고마워!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "고맙습니다!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "사랑해요!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "안아줘요!";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "이거 물어왔어. 너줄게!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "(무당벌레를 보는중)";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "헥헥헥!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "지켜줄게.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "좋은하루!";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "(수상한걸 보는중)";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "공좀 던져줘!";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "폭신하다!";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "내꺼지롱!";
        }

        // The top band ends at 100 inclusive. A higher HaveLove matches no band at all.
        if (dog.HaveLove > 90 && dog.HaveLove <= 100)
        {
            if (random == 0 && dog.key == "Mix") DogTalkTxt.text = "안녕!";
            if (random == 1 && dog.key == "Mix") DogTalkTxt.text = "이것좀봐요!";
            if (random == 2 && dog.key == "Mix") DogTalkTxt.text = "아우우우~~~~~~";

            if (random == 0 && dog.key == "Martise") DogTalkTxt.text = "힘내!";
            if (random == 1 && dog.key == "Martise") DogTalkTxt.text = "난 괜찮아.";
            if (random == 2 && dog.key == "Martise") DogTalkTxt.text = "고마워!";

            if (random == 0 && dog.key == "Bigle") DogTalkTxt.text = "고맙습니다!";
            if (random == 1 && dog.key == "Bigle") DogTalkTxt.text = "사랑해요!";
            if (random == 2 && dog.key == "Bigle") DogTalkTxt.text = "안아줘요!";

            if (random == 0 && dog.key == "Pome") DogTalkTxt.text = "이거 물어왔어. 너줄게!";
            if (random == 1 && dog.key == "Pome") DogTalkTxt.text = "(무당벌레를 보는중)";
            if (random == 2 && dog.key == "Pome") DogTalkTxt.text = "헥헥헥!";

            if (random == 0 && dog.key == "Jindo") DogTalkTxt.text = "지켜줄게.";
            if (random == 1 && dog.key == "Jindo") DogTalkTxt.text = "좋은하루!";
            if (random == 2 && dog.key == "Jindo") DogTalkTxt.text = "(수상한걸 보는중)";

            if (random == 0 && dog.key == "Welci") DogTalkTxt.text = "공좀 던져줘!";
            if (random == 1 && dog.key == "Welci") DogTalkTxt.text = "폭신하다!";
            if (random == 2 && dog.key == "Welci") DogTalkTxt.text = "내꺼지롱!";
        }
    }

    /// <summary>
    /// Mix, Martise, Bigle and Pome use CuteBark, while Jindo and Welci use BigDogBark. An unknown
    /// key plays nothing. The AudioSources are shared, so calling Play restarts a clip that is
    /// already playing, for example when another dog barked just before.
    /// </summary>
    public void DogSound()
    {
        if (dog.key == "Mix")
        {
            soundControl.CuteBark.GetComponent<AudioSource>().Play();
        }

        if (dog.key == "Martise")
        {
            soundControl.CuteBark.GetComponent<AudioSource>().Play();
        }

        if (dog.key == "Bigle")
        {
            soundControl.CuteBark.GetComponent<AudioSource>().Play();
        }

        if (dog.key == "Pome")
        {
            soundControl.CuteBark.GetComponent<AudioSource>().Play();
        }

        if (dog.key == "Jindo")
        {
            soundControl.BigDogBark.GetComponent<AudioSource>().Play();
        }

        if (dog.key == "Welci")
        {
            soundControl.BigDogBark.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Runs only as a coroutine started with StartCoroutine. The bubble is turned on before its
    /// text is set, but both happen in the same frame, so the old text is never drawn.
    /// </summary>
    IEnumerator Talk()
    {
        DogSound();
        TalkingBoxObj.SetActive(true);
        DogTalkStat();
        // WaitForSeconds uses scaled time, so a Time.timeScale of 0 keeps the bubble on screen
        // until time resumes.
        yield return new WaitForSeconds(2.5f);
        TalkingBoxObj.SetActive(false);
    }

    void Update()
    {
        
    }
}
