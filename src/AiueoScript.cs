/*
 * Runs a Unity kana practice screen. Rows of toggles choose which entries to show, and stepping or
 * an automatic timer shows each entry's sprite and, when sound is on, plays its audio clip. Toggle
 * handlers and page changes rebuild a display list: the row-count methods fill tempNo with entry
 * indices, copy them into the static dspNo and jgKana arrays and set numE, and Random can then
 * shuffle that list. OnButtonDown walks the list with the num cursor, and MessageBoard redraws the
 * status text after each state change. PushGameButton loads another scene, and the static fields
 * keep the list across that load.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Holds the selection state for three toggle pages (hiragana rows, katakana rows and a page of
/// fixed groups) and the playback state for stepping through the chosen entries.
/// </summary>
public class AiueoScript : MonoBehaviour
{
    /// <summary>
    /// Hiragana row toggles, read by countChkHira in this order. Each toggle adds its block of
    /// entry indices.
    /// </summary>
    public Toggle toggleA;
    public Toggle toggleKa;
    public Toggle toggleSa;
    public Toggle toggleTa;
    public Toggle toggleNa;
    public Toggle toggleHa;
    public Toggle toggleMa;
    public Toggle toggleYa;
    public Toggle toggleRa;
    public Toggle toggleWa;
    public Toggle toggleGa;
    public Toggle toggleZa;
    public Toggle toggleDa;
    public Toggle toggleBa;
    public Toggle togglePa;
    public Toggle toggleKya;
    public Toggle toggleSha;
    public Toggle toggleCha;
    public Toggle toggleNya;
    public Toggle toggleHya;
    public Toggle toggleMya;
    public Toggle toggleRya;
    public Toggle toggleGya;
    public Toggle toggleJa;
    public Toggle toggleBya;
    public Toggle togglePya;

    /// <summary>
    /// Katakana row toggles, read by countChkKana. They map to the same index blocks as the
    /// hiragana rows, so only jgKana tells the two apart.
    /// </summary>
    public Toggle ktoggleA;
    public Toggle ktoggleKa;
    public Toggle ktoggleSa;
    public Toggle ktoggleTa;
    public Toggle ktoggleNa;
    public Toggle ktoggleHa;
    public Toggle ktoggleMa;
    public Toggle ktoggleYa;
    public Toggle ktoggleRa;
    public Toggle ktoggleWa;
    public Toggle ktoggleGa;
    public Toggle ktoggleZa;
    public Toggle ktoggleDa;
    public Toggle ktoggleBa;
    public Toggle ktogglePa;
    public Toggle ktoggleKya;
    public Toggle ktoggleSha;
    public Toggle ktoggleCha;
    public Toggle ktoggleNya;
    public Toggle ktoggleHya;
    public Toggle ktoggleMya;
    public Toggle ktoggleRya;
    public Toggle ktoggleGya;
    public Toggle ktoggleJa;
    public Toggle ktoggleBya;
    public Toggle ktogglePya;

    /// <summary>
    /// Toggles for the page 3 groups. Each toggle adds a fixed set of indices in countChkMis and
    /// marks them as hiragana sprites.
    /// </summary>
    public Toggle toggleHi1;
    public Toggle toggleHi2;
    public Toggle toggleHi3;
    public Toggle toggleHi4;
    public Toggle toggleHi5;
    public Toggle toggleHi6;
    public Toggle toggleHi7;
    public Toggle toggleHi8;
    public Toggle toggleHi9;
    public Toggle toggleHi10;
    public Toggle toggleHi11;
    public Toggle toggleHi12;
    public Toggle toggleHi13;
    public Toggle toggleHi14;
    public Toggle toggleHi15;

    /// <summary>
    /// Page 3 toggles whose groups are marked as katakana sprites in countChkMis.
    /// </summary>
    public Toggle toggleKa1;
    public Toggle toggleKa2;
    public Toggle toggleKa3;
    public Toggle toggleKa4;
    public Toggle toggleKa5;
    public Toggle toggleKa6;
    public Toggle toggleKa7;
    public Toggle toggleKa8;
    public Toggle toggleKa9;
    public Toggle toggleKa10;
    public Toggle toggleKa11;
    /// <summary>
    /// Sprite shown at start and after a page change, before any entry is stepped to.
    /// </summary>
    public Sprite masa;
    public Sprite GameDsp;

    /// <summary>
    /// Added at runtime in Start and used only through PlayOneShot, so each step's clip can overlap
    /// a clip that is still playing.
    /// </summary>
    AudioSource audioSource;
    /// <summary>
    /// Indexed directly by an entry index (0 to 103), so its order must match the entry numbering
    /// used in the count methods.
    /// </summary>
    public List<AudioClip> audioClip = new List<AudioClip>();

    public GameObject AutoButton;
    public GameObject ChangeButton;
    public GameObject Counter;
    public GameObject SpdTm;
    public GameObject Message;
    public GameObject RandomButton;
    public GameObject SoundButton;
    public GameObject GameButton;
    /// <summary>
    /// Cursor into dspNo and jgKana for the next entry to show. The count methods also use it as a
    /// write position while building tempNo, then reset it to 0.
    /// </summary>
    int num;
    /// <summary>
    /// Number of live entries in the display list. It is static, so its value outlives this
    /// component when another scene is loaded and stays readable from other classes.
    /// </summary>
    public static int numE;

    string Msg1;
    string Msg2;
    string Msg3;
    string spdT;
    /// <summary>
    /// True while automatic playback is stopped. AutoLoop checks it before and after each wait.
    /// </summary>
    bool pauseFlg = true;
    /// <summary>
    /// Picks the title text in MessageBoard and which row set ButtonAllON and ButtonAllOFF act on,
    /// while normalFlg is true.
    /// </summary>
    bool hiraganaFlg = true;
    /// <summary>
    /// False only while page 3 is shown.
    /// </summary>
    bool normalFlg = true;
    bool soundFlg = true;
    /// <summary>
    /// True when the display list has been shuffled by Random. Any recount clears it.
    /// </summary>
    bool randomFlg;

    public Image ImagePic;
    public GameObject panelPages;
    /// <summary>
    /// 1, 2 or 3. Selects the panel offset in ChangePage and the count method in CountCheck.
    /// </summary>
    int pageNo = 1;

    public Sprite soundON;
    public Sprite soundOFF;
    public Sprite randomON;
    public Sprite randomOFF;

    /// <summary>
    /// Seconds between automatic steps, copied from the slider in SliderChange.
    /// </summary>
    public float spdTime = 1.0f;
    /// <summary>
    /// Scratch list of entry indices, built by the count methods and consumed by Random. Its 105
    /// slots hold the largest list, 104 entries, with one slot to spare.
    /// </summary>
    int[] tempNo = new int[105];
    /// <summary>
    /// Per-entry sprite kind for the display list: 0 loads a Hi sprite and 1 loads a Ka sprite in
    /// OnButtonDown.
    /// </summary>
    public static int[] jgKana = new int[105];
    /// <summary>
    /// Entry indices in display order. Each one is both a sprite name suffix and an audioClip
    /// index.
    /// </summary>
    public static int[] dspNo = new int[105];
    string[] dspStr = new string[105];
    string[] dspStr2 = new string[105];
    /// <summary>
    /// Parallel to tempNo. It holds the sprite kind of each scratch entry so that Random can carry
    /// the kind along when it moves entries.
    /// </summary>
    int[] jgKana2 = new int[105];
    string[] hika = new string[105];
    string[] hika2 = new string[105];


    //-------------
    string jK;
    // スライダー本体
    Slider _slider;

    // Start is called before the first frame update
    void Start()
    {

        // スライダー取得
        _slider = GameObject.Find("Slider").GetComponent<Slider>();

        //Imageコンポーネントを取得
        ImagePic = GameObject.Find("ImagePic").GetComponent<Image>();
        // Image lookup happens before the toggles are reset, so the start sprite is in place
        // before any entry is shown.
        ImagePic.sprite = masa;
        audioSource = gameObject.AddComponent<AudioSource>();
        // Clears every hiragana row and then turns on only the first one, so the screen opens with
        // a single row selected.
        HiraganaAllOFF();
        toggleA.isOn = true;

        // Shows the static numE as it stands. On a later load of this scene that can be the count
        // left from the previous visit, not the single row just switched on.
        Counter.GetComponent<Text>().text = System.Convert.ToString(numE) + " left";


        // SliderChange fills spdT, which MessageBoard needs for its text. It also calls
        // MessageBoard itself.
        SliderChange();
        hiraganaFlg = true;
        soundFlg = true;
        Msg3 = "Sound ON";
        MessageBoard();
    }

    // Update is called once per frame
    void Update()
    {
    }

    //ステップ実行処理
    void OnButtonDown()
    {
        // Sprite name is "Images/" + prefix + index. For example, jgKana[num] = 1 and dspNo[num] =
        // 12 load "Images/Ka12". The audio clip is chosen by the index alone, so hiragana and
        // katakana entries with the same index play the same clip.
        if (jgKana[num] == 0)
        {
            jK = "Hi";
        }
        else
        {
            jK = "Ka";
        }
        Sprite sprite = Resources.Load<Sprite>("Images/" + jK + dspNo[num]);
        ImagePic.sprite = sprite;
        if (soundFlg) { audioSource.PlayOneShot(audioClip[dspNo[num]]); }

        // The cursor advances after the entry is shown. With numE = 8, the first step shows entry
        // 0 and the counter reads "7 left".
        num = num + 1;
        Counter.GetComponent<Text>().text = System.Convert.ToString(numE - num) + " left";
        // After the last entry the cursor wraps to 0 and auto playback is flagged to stop.
        // AutoLoop sees the flag after its next wait and exits.
        if (num >= numE)
        {
            num = 0;
            pauseFlg = true;
            AutoButton.GetComponentInChildren<Text>().text = "AUTO";
        }

    }


    //自動ループ処理
    IEnumerator AutoLoop()
    {
        // Each pass waits spdTime seconds and then takes one step. pauseFlg is checked again after
        // the wait, so a stop pressed during the wait prevents that step, and the loop then exits
        // at the top check.
        while (true)
        {
            if (pauseFlg == true)
            {
                AutoButton.GetComponentInChildren<Text>().text = "AUTO";
                yield break;
            }

            //指定秒数停止
            yield return new WaitForSeconds(spdTime);
            if (pauseFlg == false) { OnButtonDown(); }
        }
    }

    //スライダートリガー処理
    public void SliderChange()
    {
        // The slider value is formatted with one decimal, so a value of 2 shows as "2.0 s". The
        // new delay applies from AutoLoop's next wait.
        spdTime = _slider.value;
        spdT = string.Format("{0:F1}", spdTime) + " s";
        SpdTm.GetComponent<Text>().text = spdT;
        MessageBoard();
    }

    //戻るボタントリガー処理
    public void PushBackButton()
    {
        // Loads StartScene by name. Static numE, jgKana and dspNo keep their current contents.
        SceneManager.LoadScene("StartScene");
    }

    //ステップボタントリガー処理
    public void PushStepButton()
    {
        OnButtonDown();
    }

    //オートボタントリガー処理
    public void PushAutoButton()
    {
        // Auto play starts only when the list has entries. Otherwise a red prompt replaces the
        // status text until the next MessageBoard call turns the text blue again.
        if (numE > 0)
        {
            if (pauseFlg == true)
            {
                // The flag is cleared before StartCoroutine. If it were set to true first,
                // AutoLoop would exit on its first check.
                pauseFlg = false;
                AutoButton.GetComponentInChildren<Text>().text = "STOP";
                // Stops any loop still waiting from an earlier start. Without this, a stop and
                // restart within one wait would leave the old loop running as well, since it would
                // find pauseFlg false again.
                StopAllCoroutines();
                StartCoroutine(AutoLoop());
            }
            else
            {
                // Only the flag is set here. The running loop exits after its current wait instead
                // of being stopped at once.
                pauseFlg = true;
                AutoButton.GetComponentInChildren<Text>().text = "AUTO";
            }
        }
        else
        {
            Msg1 = "選択してください。\n Please select ToggleButton";
            Text text = Message.GetComponent<Text>();
            text.color = new Color(1f, 0f, 0f, 1f); //赤色で表示
            text.text = Msg1;
        }

    }

    //画面切り替え処理
    public void PushChangeButton()
    {
        //Imageコンポーネントを取得
        ImagePic = GameObject.Find("ImagePic").GetComponent<Image>();
        // From the hiragana page this moves to katakana. From the katakana page or page 3 it
        // returns to hiragana. Each direction clears the toggles of the page being entered, so the
        // new page starts with nothing selected.
        ImagePic.sprite = masa;
        if (normalFlg == true && hiraganaFlg == true)
        {
            KatakanaAllOFF();
            pageNo = 2;
            ChangePage();
            hiraganaFlg = false;
            ChangeButton.GetComponentInChildren<Text>().text = "ひらがなへ";
            randomFlg = false;
            // The toggles are cleared but no count method runs here, so numE and the list still
            // hold the previous page's selection until a toggle handler recounts.
            MessageBoard();
        }
        else
        {
            normalFlg = true;
            HiraganaAllOFF();
            pageNo = 1;
            ChangePage();
            ChangeButton.GetComponentInChildren<Text>().text = "カタカナへ";
            hiraganaFlg = true;
            randomFlg = false;
            MessageBoard();
        }
    }

    //画面切り替え処理
    public void PushOptionButton1()
    {
        // Switches between page 3 and the hiragana page, recounting the list for the page entered.
        // Unlike PushChangeButton, the toggles of page 3 are kept when it is entered.
        if (normalFlg == true)
        {
            pageNo = 3;
            ChangePage();
            normalFlg = false;
            ChangeButton.GetComponentInChildren<Text>().text = "MAIN";
            countChkMis();
        }
        else
        {
            normalFlg = true;
            hiraganaFlg = true;
            pageNo = 1;
            ChangePage();
            ChangeButton.GetComponentInChildren<Text>().text = "かたかなへ";
            countChkHira();
        }
    }
    //-----------------------------------------------------
    public void PushOptionButton2()
    {
        SceneManager.LoadScene("Pronunciation");
    }
    //-----------------------------------------------------

    //ゲーム画面切り替え処理
    public void PushGameButton()
    {
        // When the list is not already shuffled, it is rebuilt from the current page and shuffled,
        // so the next scene always receives a shuffled list. An already shuffled list is passed on
        // as it is.
        if (randomFlg != true)
        {
            CountCheck();
            Random();
        }
        SceneManager.LoadScene("GameScene");
    }

    //トグルボタントリガー処理
    public void PushToggleButton()
    {
        // Each toggle handler recounts from the toggles of its own page, replacing the whole list
        // and any shuffle.
        countChkHira();
    }
    //トグルボタントリガー処理
    public void PushToggle2Button()
    {
        countChkKana();
    }
    //トグルボタントリガー処理
    public void PushToggle3Button()
    {
        countChkMis();
    }


    //ページ切り替え
    void ChangePage()
    {
        // The page panel shifts left by 1500 units per page. Each case clears the toggles of the
        // other pages, but case 3 leaves the page 3 toggles as they are.
        switch (pageNo)
        {
            case 1:
                KatakanaAllOFF();
                EasyMisHiraganaAllOFF();
                EasyMisKatakanaAllOFF();
                panelPages.transform.localPosition = new Vector3(0.0f, 0, 0);
                break;
            case 2:
                HiraganaAllOFF();
                EasyMisHiraganaAllOFF();
                EasyMisKatakanaAllOFF();
                panelPages.transform.localPosition = new Vector3(-1500, 0, 0);
                break;
            case 3:
                HiraganaAllOFF();
                KatakanaAllOFF();
                panelPages.transform.localPosition = new Vector3(-3000, 0, 0);
                break;
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }

    //ひらがなトグルボタンON OFFチェック
    void countChkHira()
    {
        // Example: with only toggleA and toggleYa on, tempNo becomes 0, 1, 2, 3, 4, 35, 36, 37 and
        // numE is 8. Rows are always appended in the fixed row order, whatever order they were
        // switched on in.
        for (int i = 0; i <= 103; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;
        if (toggleA.isOn == true) { tempNo[num++] = 0; tempNo[num++] = 1; tempNo[num++] = 2; tempNo[num++] = 3; tempNo[num++] = 4; };
        if (toggleKa.isOn == true) { tempNo[num++] = 5; tempNo[num++] = 6; tempNo[num++] = 7; tempNo[num++] = 8; tempNo[num++] = 9; };
        if (toggleSa.isOn == true) { tempNo[num++] = 10; tempNo[num++] = 11; tempNo[num++] = 12; tempNo[num++] = 13; tempNo[num++] = 14; };
        if (toggleTa.isOn == true) { tempNo[num++] = 15; tempNo[num++] = 16; tempNo[num++] = 17; tempNo[num++] = 18; tempNo[num++] = 19; };
        if (toggleNa.isOn == true) { tempNo[num++] = 20; tempNo[num++] = 21; tempNo[num++] = 22; tempNo[num++] = 23; tempNo[num++] = 24; };
        if (toggleHa.isOn == true) { tempNo[num++] = 25; tempNo[num++] = 26; tempNo[num++] = 27; tempNo[num++] = 28; tempNo[num++] = 29; };
        if (toggleMa.isOn == true) { tempNo[num++] = 30; tempNo[num++] = 31; tempNo[num++] = 32; tempNo[num++] = 33; tempNo[num++] = 34; };
        if (toggleYa.isOn == true) { tempNo[num++] = 35; tempNo[num++] = 36; tempNo[num++] = 37; };
        if (toggleRa.isOn == true) { tempNo[num++] = 38; tempNo[num++] = 39; tempNo[num++] = 40; tempNo[num++] = 41; tempNo[num++] = 42; };
        if (toggleWa.isOn == true) { tempNo[num++] = 43; tempNo[num++] = 44; tempNo[num++] = 45; };
        if (toggleGa.isOn == true) { tempNo[num++] = 46; tempNo[num++] = 47; tempNo[num++] = 48; tempNo[num++] = 49; tempNo[num++] = 50; }
        if (toggleZa.isOn == true) { tempNo[num++] = 51; tempNo[num++] = 52; tempNo[num++] = 53; tempNo[num++] = 54; tempNo[num++] = 55; }
        if (toggleDa.isOn == true) { tempNo[num++] = 56; tempNo[num++] = 57; tempNo[num++] = 58; tempNo[num++] = 59; tempNo[num++] = 60; }
        if (toggleBa.isOn == true) { tempNo[num++] = 61; tempNo[num++] = 62; tempNo[num++] = 63; tempNo[num++] = 64; tempNo[num++] = 65; }
        if (togglePa.isOn == true) { tempNo[num++] = 66; tempNo[num++] = 67; tempNo[num++] = 68; tempNo[num++] = 69; tempNo[num++] = 70; }
        if (toggleKya.isOn == true) { tempNo[num++] = 71; tempNo[num++] = 72; tempNo[num++] = 73; }
        if (toggleSha.isOn == true) { tempNo[num++] = 74; tempNo[num++] = 75; tempNo[num++] = 76; }
        if (toggleCha.isOn == true) { tempNo[num++] = 77; tempNo[num++] = 78; tempNo[num++] = 79; }
        if (toggleNya.isOn == true) { tempNo[num++] = 80; tempNo[num++] = 81; tempNo[num++] = 82; }
        if (toggleHya.isOn == true) { tempNo[num++] = 83; tempNo[num++] = 84; tempNo[num++] = 85; }
        if (toggleMya.isOn == true) { tempNo[num++] = 86; tempNo[num++] = 87; tempNo[num++] = 88; }
        if (toggleRya.isOn == true) { tempNo[num++] = 89; tempNo[num++] = 90; tempNo[num++] = 91; }
        if (toggleGya.isOn == true) { tempNo[num++] = 92; tempNo[num++] = 93; tempNo[num++] = 94; }
        if (toggleJa.isOn == true) { tempNo[num++] = 95; tempNo[num++] = 96; tempNo[num++] = 97; }
        if (toggleBya.isOn == true) { tempNo[num++] = 98; tempNo[num++] = 99; tempNo[num++] = 100; }
        if (togglePya.isOn == true) { tempNo[num++] = 101; tempNo[num++] = 102; tempNo[num++] = 103; }
        // Only the first numE slots of dspNo and jgKana are overwritten. Slots beyond them keep
        // old values, and readers rely on numE to bound the list.
        numE = num;
        for (int i = 0; i < numE; i++)
        {
            dspNo[i] = tempNo[i];
            jgKana[i] = 0;
            // jgKana2 is filled as well because Random reads the kind from jgKana2, not jgKana.
            jgKana2[i] = 0;
        }
        // Recounting rewinds playback to the first entry of the new list.
        num = 0;
        hiraganaFlg = true;
        randomFlg = false;
        MessageBoard();
    }

    //カタカナトグルボタンON OFFチェック
    void countChkKana()
    {
        // Same index blocks as countChkHira, built from the katakana toggles, with every entry
        // marked 1 so that Ka sprites are loaded.
        for (int i = 0; i <= 103; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;
        if (ktoggleA.isOn == true) { tempNo[num++] = 0; tempNo[num++] = 1; tempNo[num++] = 2; tempNo[num++] = 3; tempNo[num++] = 4; };
        if (ktoggleKa.isOn == true) { tempNo[num++] = 5; tempNo[num++] = 6; tempNo[num++] = 7; tempNo[num++] = 8; tempNo[num++] = 9; };
        if (ktoggleSa.isOn == true) { tempNo[num++] = 10; tempNo[num++] = 11; tempNo[num++] = 12; tempNo[num++] = 13; tempNo[num++] = 14; };
        if (ktoggleTa.isOn == true) { tempNo[num++] = 15; tempNo[num++] = 16; tempNo[num++] = 17; tempNo[num++] = 18; tempNo[num++] = 19; };
        if (ktoggleNa.isOn == true) { tempNo[num++] = 20; tempNo[num++] = 21; tempNo[num++] = 22; tempNo[num++] = 23; tempNo[num++] = 24; };
        if (ktoggleHa.isOn == true) { tempNo[num++] = 25; tempNo[num++] = 26; tempNo[num++] = 27; tempNo[num++] = 28; tempNo[num++] = 29; };
        if (ktoggleMa.isOn == true) { tempNo[num++] = 30; tempNo[num++] = 31; tempNo[num++] = 32; tempNo[num++] = 33; tempNo[num++] = 34; };
        if (ktoggleYa.isOn == true) { tempNo[num++] = 35; tempNo[num++] = 36; tempNo[num++] = 37; };
        if (ktoggleRa.isOn == true) { tempNo[num++] = 38; tempNo[num++] = 39; tempNo[num++] = 40; tempNo[num++] = 41; tempNo[num++] = 42; };
        if (ktoggleWa.isOn == true) { tempNo[num++] = 43; tempNo[num++] = 44; tempNo[num++] = 45; };
        if (ktoggleGa.isOn == true) { tempNo[num++] = 46; tempNo[num++] = 47; tempNo[num++] = 48; tempNo[num++] = 49; tempNo[num++] = 50; }
        if (ktoggleZa.isOn == true) { tempNo[num++] = 51; tempNo[num++] = 52; tempNo[num++] = 53; tempNo[num++] = 54; tempNo[num++] = 55; }
        if (ktoggleDa.isOn == true) { tempNo[num++] = 56; tempNo[num++] = 57; tempNo[num++] = 58; tempNo[num++] = 59; tempNo[num++] = 60; }
        if (ktoggleBa.isOn == true) { tempNo[num++] = 61; tempNo[num++] = 62; tempNo[num++] = 63; tempNo[num++] = 64; tempNo[num++] = 65; }
        if (ktogglePa.isOn == true) { tempNo[num++] = 66; tempNo[num++] = 67; tempNo[num++] = 68; tempNo[num++] = 69; tempNo[num++] = 70; }
        if (ktoggleKya.isOn == true) { tempNo[num++] = 71; tempNo[num++] = 72; tempNo[num++] = 73; }
        if (ktoggleSha.isOn == true) { tempNo[num++] = 74; tempNo[num++] = 75; tempNo[num++] = 76; }
        if (ktoggleCha.isOn == true) { tempNo[num++] = 77; tempNo[num++] = 78; tempNo[num++] = 79; }
        if (ktoggleNya.isOn == true) { tempNo[num++] = 80; tempNo[num++] = 81; tempNo[num++] = 82; }
        if (ktoggleHya.isOn == true) { tempNo[num++] = 83; tempNo[num++] = 84; tempNo[num++] = 85; }
        if (ktoggleMya.isOn == true) { tempNo[num++] = 86; tempNo[num++] = 87; tempNo[num++] = 88; }
        if (ktoggleRya.isOn == true) { tempNo[num++] = 89; tempNo[num++] = 90; tempNo[num++] = 91; }
        if (ktoggleGya.isOn == true) { tempNo[num++] = 92; tempNo[num++] = 93; tempNo[num++] = 94; }
        if (ktoggleJa.isOn == true) { tempNo[num++] = 95; tempNo[num++] = 96; tempNo[num++] = 97; }
        if (ktoggleBya.isOn == true) { tempNo[num++] = 98; tempNo[num++] = 99; tempNo[num++] = 100; }
        if (ktogglePya.isOn == true) { tempNo[num++] = 101; tempNo[num++] = 102; tempNo[num++] = 103; }
        numE = num;
        for (int i = 0; i < numE; i++)
        {
            dspNo[i] = tempNo[i];
            jgKana[i] = 1;
            jgKana2[i] = 1;
        }
        num = 0;
        hiraganaFlg = false;
        randomFlg = false;
        MessageBoard();
    }


    /// <summary>
    /// Builds the page 3 list from fixed groups, writing each entry's sprite kind into jgKana2 at
    /// the same slot as its index in tempNo. Hiragana groups come first, then katakana groups. The
    /// same index can appear in several groups (1 is in Hi1 and Hi10), so an entry can be shown
    /// more than once. With every group on the list has 71 entries.
    /// </summary>
    void countChkMis()
    {
        for (int i = 0; i <= 103; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;
        // Example: with only toggleHi8 and toggleKa1 on, tempNo is 22, 33, 0, 30 and jgKana2 is 0,
        // 0, 1, 1, so the list shows Hi22, Hi33, Ka0 and Ka30.
        if (toggleHi1.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 1; jgKana2[num] = 0; tempNo[num++] = 39; jgKana2[num] = 0; };
        if (toggleHi2.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 20; jgKana2[num] = 0; tempNo[num++] = 25; jgKana2[num] = 0; tempNo[num++] = 40; jgKana2[num] = 0; tempNo[num++] = 22; jgKana2[num] = 0; tempNo[num++] = 23; jgKana2[num] = 0; tempNo[num++] = 29; };
        if (toggleHi3.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 14; jgKana2[num] = 0; tempNo[num++] = 40; jgKana2[num] = 0; tempNo[num++] = 42; ; };
        if (toggleHi4.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 0; jgKana2[num] = 0; tempNo[num++] = 4; jgKana2[num] = 0; tempNo[num++] = 33; jgKana2[num] = 0; tempNo[num++] = 24; };
        if (toggleHi5.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 17; jgKana2[num] = 0; tempNo[num++] = 38; jgKana2[num] = 0; tempNo[num++] = 16; jgKana2[num] = 0; tempNo[num++] = 42; jgKana2[num] = 0; tempNo[num++] = 2; };
        if (toggleHi6.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 8; jgKana2[num] = 0; tempNo[num++] = 25; jgKana2[num] = 0; tempNo[num++] = 29; jgKana2[num] = 0; tempNo[num++] = 21; };
        if (toggleHi7.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 43; jgKana2[num] = 0; tempNo[num++] = 41; jgKana2[num] = 0; tempNo[num++] = 23; };
        if (toggleHi8.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 22; jgKana2[num] = 0; tempNo[num++] = 33; };
        if (toggleHi9.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 10; jgKana2[num] = 0; tempNo[num++] = 6; };
        if (toggleHi10.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 1; jgKana2[num] = 0; tempNo[num++] = 9; jgKana2[num] = 0; tempNo[num++] = 21; };
        if (toggleHi11.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 12; jgKana2[num] = 0; tempNo[num++] = 32; };
        if (toggleHi12.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 15; jgKana2[num] = 0; tempNo[num++] = 21; };
        if (toggleHi13.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 16; jgKana2[num] = 0; tempNo[num++] = 38; };
        if (toggleHi14.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 30; jgKana2[num] = 0; tempNo[num++] = 34; jgKana2[num] = 0; tempNo[num++] = 37; };
        if (toggleHi15.isOn == true) { jgKana2[num] = 0; tempNo[num++] = 35; jgKana2[num] = 0; tempNo[num++] = 5; };

        if (toggleKa1.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 0; jgKana2[num] = 1; tempNo[num++] = 30; };
        if (toggleKa2.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 2; jgKana2[num] = 1; tempNo[num++] = 43; jgKana2[num] = 1; tempNo[num++] = 27; };
        if (toggleKa3.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 7; jgKana2[num] = 1; tempNo[num++] = 15; jgKana2[num] = 1; tempNo[num++] = 43; };
        if (toggleKa4.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 9; jgKana2[num] = 1; tempNo[num++] = 36; };
        if (toggleKa5.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 11; jgKana2[num] = 1; tempNo[num++] = 17; };
        if (toggleKa6.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 12; jgKana2[num] = 1; tempNo[num++] = 22; };
        if (toggleKa7.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 20; jgKana2[num] = 1; tempNo[num++] = 33; };
        if (toggleKa8.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 22; jgKana2[num] = 1; tempNo[num++] = 44; jgKana2[num] = 1; tempNo[num++] = 38; };
        if (toggleKa9.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 13; jgKana2[num] = 1; tempNo[num++] = 26; };
        if (toggleKa10.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 14; jgKana2[num] = 1; tempNo[num++] = 45; jgKana2[num] = 1; tempNo[num++] = 39; };
        if (toggleKa11.isOn == true) { jgKana2[num] = 1; tempNo[num++] = 16; jgKana2[num] = 1; tempNo[num++] = 18; };
        numE = num;
        for (int i = 0; i < numE; i++)
        {
            // Unlike the other count methods, this keeps a kind per entry, since the list mixes
            // hiragana and katakana. It does not change hiraganaFlg.
            jgKana[i] = jgKana2[i];
            if (jgKana2[i] == 0) { dspNo[i] = tempNo[i]; } else { dspNo[i] = tempNo[i]; };

        }
        num = 0;
        randomFlg = false;
        MessageBoard();
    }


    //ページ別トグルチェック
    void CountCheck()
    {
        // Dispatches to the count method of the page shown. Each one resets the cursor and clears
        // randomFlg.
        if (pageNo == 1) { countChkHira(); }
        if (pageNo == 2) { countChkKana(); }
        if (pageNo == 3) { countChkMis(); }
    }

    //ランダムボタントリガー処理
    public void PushRandom()
    {
        // Turning random off rebuilds the list in sequential order. Turning it on rebuilds it and
        // then shuffles. CountCheck must run before Random, because the count methods clear
        // randomFlg and refill tempNo, which Random consumes.
        if (randomFlg == true)
        {
            randomFlg = false;
            CountCheck();
        }
        else
        {
            randomFlg = true;
            CountCheck();
            Random();
        }
    }

    //ランダム処理
    void Random()
    {
        // Draws entries one at a time from the shrinking front of tempNo, removing each drawn slot
        // by shifting later slots down one. Example: numE = 3, tempNo 5, 6, 7 and a first draw of
        // 1 gives dspNo[0] = 6 and leaves 5, 7 with remaining 2.
        int drawn;
        int remaining = numE;
        for (int i = 0; i < numE; i++)
        {
            // Range with int arguments excludes the upper bound, so drawn stays within the entries
            // still undrawn.
            drawn = UnityEngine.Random.Range(0, remaining);
            dspNo[i] = tempNo[drawn];
            // The kind is taken from the same slot as the index, so each entry keeps its own
            // sprite kind after shuffling.
            jgKana[i] = jgKana2[drawn];
            dspStr[i] = dspStr2[drawn];
            // The loop copies slot k+1 for k up to remaining-1, so it reads one slot past the live
            // entries. It relies on the arrays being larger than numE.
            for (int k = drawn; k < remaining; k++)
            {
                tempNo[k] = tempNo[k + 1];
                jgKana2[k] = jgKana2[k + 1];
                dspStr2[k] = dspStr2[k + 1];
            }
            // tempNo is used up by the shuffle, so a second shuffle needs a recount first, as
            // PushRandom and PushGameButton do.
            remaining = remaining - 1;
        }
        randomFlg = true;
        MessageBoard();
    }


    //サウンドボタントリガー処理
    public void PushSound()
    {
        //サウンドボタントリガー処理
        if (soundFlg == true)
        {
            // Only the flag changes here. MessageBoard then swaps the button icon and message to
            // match.
            soundFlg = false;
        }
        else
        {
            soundFlg = true;
        }
        MessageBoard();
    }
    //メッセージボード
    void MessageBoard()
    {
        // Rebuilds the counter and status text from the current flags. It shows the full numE, not
        // the entries left after stepping.
        Counter.GetComponent<Text>().text = System.Convert.ToString(numE) + " left";
        if (normalFlg == false)
        {
            // Page 3 takes priority over hiraganaFlg for the title.
            Msg1 = "間違えやすい ひらがなカタカナ練習\nMisleading KANA No. of Select ";
        }
        else
        {
            if (hiraganaFlg == true) { Msg1 = "HIRAGANA Training\nNo. of Select "; } else { Msg1 = "KATAKANA Training\nNo. of Select "; }
        }

        if (randomFlg == true)
        {
            Msg2 = "Display Order Random";
            RandomButton.GetComponent<Image>().sprite = randomON;
        }
        else
        {
            Msg2 = "Display Order Sequential";
            RandomButton.GetComponent<Image>().sprite = randomOFF;

        }

        if (soundFlg == true)
        {
            Msg3 = "Sound ON";
            SoundButton.GetComponent<Image>().sprite = soundON;
        }
        else
        {
            Msg3 = "Sound OFF";
            SoundButton.GetComponent<Image>().sprite = soundOFF;
        }
        Text text = Message.GetComponent<Text>();
        // Each redraw resets the text color to blue, replacing the red used by the prompt in
        // PushAutoButton.
        text.color = new Color(0f, 0f, 1f, 1f); //青色で表示
        // Example: hiragana page, 8 entries, speed "1.0 s", sequential order and sound on give
        // four lines: the title with 8, "Display Speed  1.0 s", the order line and the sound line.
        text.text = Msg1 + numE + "\nDisplay Speed  " + spdT + "\n" + Msg2 + "\n" + Msg3;
    }

    //ボタン全ON・OFF処理
    public void ButtonAllON()
    {
        // Clears the random flag and icon without recounting. The list only changes when a toggle
        // handler or page change runs a count method.
        randomFlg = false;
        RandomButton.GetComponent<Image>().sprite = randomOFF;

        // The flags choose the row set: hiragana or katakana rows on the normal pages, and both
        // group sets on page 3.
        if (normalFlg == true)
        {
            if (hiraganaFlg == true)
            {
                HiraganaAllON();
            }
            else
            {
                KatakanaAllON();
            }
        }
        else
        {
            EasyMisHiraganaAllON();
            EasyMisKatakanaAllON();
        }

    }
    //ボタン全ON・OFF処理
    public void ButtonAllOFF()
    {
        // Same page choice as ButtonAllON, switching the selected set off. numE is left as it is
        // until a recount.
        randomFlg = false;
        RandomButton.GetComponent<Image>().sprite = randomOFF;

        if (normalFlg == true)
        {
            if (hiraganaFlg == true)
            {
                HiraganaAllOFF();
            }
            else
            {
                KatakanaAllOFF();
            }
        }
        else
        {
            EasyMisHiraganaAllOFF();
            EasyMisKatakanaAllOFF();
        }
    }

    ///-----------------------------------------
    //ひらがなボタン
    void HiraganaAllON()
    {
        // Only sets isOn on each hiragana row. No recount runs here.
        toggleA.isOn = true;
        toggleKa.isOn = true;
        toggleSa.isOn = true;
        toggleTa.isOn = true;
        toggleNa.isOn = true;
        toggleHa.isOn = true;
        toggleMa.isOn = true;
        toggleYa.isOn = true;
        toggleRa.isOn = true;
        toggleWa.isOn = true;
        toggleGa.isOn = true;
        toggleZa.isOn = true;
        toggleDa.isOn = true;
        toggleBa.isOn = true;
        togglePa.isOn = true;
        toggleKya.isOn = true;
        toggleSha.isOn = true;
        toggleCha.isOn = true;
        toggleNya.isOn = true;
        toggleHya.isOn = true;
        toggleMya.isOn = true;
        toggleRya.isOn = true;
        toggleGya.isOn = true;
        toggleJa.isOn = true;
        toggleBya.isOn = true;
        togglePya.isOn = true;
    }

    /// <summary>
    /// Used by Start, page changes and ButtonAllOFF to clear the hiragana page.
    /// </summary>
    void HiraganaAllOFF()
    {
        toggleA.isOn = false;
        toggleKa.isOn = false;
        toggleSa.isOn = false;
        toggleTa.isOn = false;
        toggleNa.isOn = false;
        toggleHa.isOn = false;
        toggleMa.isOn = false;
        toggleYa.isOn = false;
        toggleRa.isOn = false;
        toggleWa.isOn = false;
        toggleGa.isOn = false;
        toggleZa.isOn = false;
        toggleDa.isOn = false;
        toggleBa.isOn = false;
        togglePa.isOn = false;
        toggleKya.isOn = false;
        toggleSha.isOn = false;
        toggleCha.isOn = false;
        toggleNya.isOn = false;
        toggleHya.isOn = false;
        toggleMya.isOn = false;
        toggleRya.isOn = false;
        toggleGya.isOn = false;
        toggleJa.isOn = false;
        toggleBya.isOn = false;
        togglePya.isOn = false;
    }

    //カタカナボタン
    void KatakanaAllON()
    {
        ktoggleA.isOn = true;
        ktoggleKa.isOn = true;
        ktoggleSa.isOn = true;
        ktoggleTa.isOn = true;
        ktoggleNa.isOn = true;
        ktoggleHa.isOn = true;
        ktoggleMa.isOn = true;
        ktoggleYa.isOn = true;
        ktoggleRa.isOn = true;
        ktoggleWa.isOn = true;
        ktoggleGa.isOn = true;
        ktoggleZa.isOn = true;
        ktoggleDa.isOn = true;
        ktoggleBa.isOn = true;
        ktogglePa.isOn = true;
        ktoggleKya.isOn = true;
        ktoggleSha.isOn = true;
        ktoggleCha.isOn = true;
        ktoggleNya.isOn = true;
        ktoggleHya.isOn = true;
        ktoggleMya.isOn = true;
        ktoggleRya.isOn = true;
        ktoggleGya.isOn = true;
        ktoggleJa.isOn = true;
        ktoggleBya.isOn = true;
        ktogglePya.isOn = true;
    }

    /// <summary>
    /// Clears the katakana page. ChangePage calls it when leaving for pages 1 and 3.
    /// </summary>
    void KatakanaAllOFF()
    {
        ktoggleA.isOn = false;
        ktoggleKa.isOn = false;
        ktoggleSa.isOn = false;
        ktoggleTa.isOn = false;
        ktoggleNa.isOn = false;
        ktoggleHa.isOn = false;
        ktoggleMa.isOn = false;
        ktoggleYa.isOn = false;
        ktoggleRa.isOn = false;
        ktoggleWa.isOn = false;
        ktoggleGa.isOn = false;
        ktoggleZa.isOn = false;
        ktoggleDa.isOn = false;
        ktoggleBa.isOn = false;
        ktogglePa.isOn = false;
        ktoggleKya.isOn = false;
        ktoggleSha.isOn = false;
        ktoggleCha.isOn = false;
        ktoggleNya.isOn = false;
        ktoggleHya.isOn = false;
        ktoggleMya.isOn = false;
        ktoggleRya.isOn = false;
        ktoggleGya.isOn = false;
        ktoggleJa.isOn = false;
        ktoggleBya.isOn = false;
        ktogglePya.isOn = false;
    }

    //間違えやすい ひらがなボタン
    void EasyMisHiraganaAllON()
    {
        // Sets every page 3 hiragana group on. ButtonAllON pairs it with the katakana group
        // method.
        toggleHi1.isOn = true;
        toggleHi2.isOn = true;
        toggleHi3.isOn = true;
        toggleHi4.isOn = true;
        toggleHi5.isOn = true;
        toggleHi6.isOn = true;
        toggleHi7.isOn = true;
        toggleHi8.isOn = true;
        toggleHi9.isOn = true;
        toggleHi10.isOn = true;
        toggleHi11.isOn = true;
        toggleHi12.isOn = true;
        toggleHi13.isOn = true;
        toggleHi14.isOn = true;
        toggleHi15.isOn = true;
    }

    /// <summary>
    /// Clears the page 3 hiragana groups. ChangePage calls it for pages 1 and 2.
    /// </summary>
    void EasyMisHiraganaAllOFF()
    {
        toggleHi1.isOn = false;
        toggleHi2.isOn = false;
        toggleHi3.isOn = false;
        toggleHi4.isOn = false;
        toggleHi5.isOn = false;
        toggleHi6.isOn = false;
        toggleHi7.isOn = false;
        toggleHi8.isOn = false;
        toggleHi9.isOn = false;
        toggleHi10.isOn = false;
        toggleHi11.isOn = false;
        toggleHi12.isOn = false;
        toggleHi13.isOn = false;
        toggleHi14.isOn = false;
        toggleHi15.isOn = false;
    }

    //間違えやすい カタカナボタン
    void EasyMisKatakanaAllON()
    {
        toggleKa1.isOn = true;
        toggleKa2.isOn = true;
        toggleKa3.isOn = true;
        toggleKa4.isOn = true;
        toggleKa5.isOn = true;
        toggleKa6.isOn = true;
        toggleKa7.isOn = true;
        toggleKa8.isOn = true;
        toggleKa9.isOn = true;
        toggleKa10.isOn = true;
        toggleKa11.isOn = true;
    }

    /// <summary>
    /// Clears the page 3 katakana groups, paired with EasyMisHiraganaAllOFF.
    /// </summary>
    void EasyMisKatakanaAllOFF()
    {
        toggleKa1.isOn = false;
        toggleKa2.isOn = false;
        toggleKa3.isOn = false;
        toggleKa4.isOn = false;
        toggleKa5.isOn = false;
        toggleKa6.isOn = false;
        toggleKa7.isOn = false;
        toggleKa8.isOn = false;
        toggleKa9.isOn = false;
        toggleKa10.isOn = false;
        toggleKa11.isOn = false;
    }

}
