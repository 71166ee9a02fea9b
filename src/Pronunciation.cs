/*
 * Drives a pronunciation page where each button shows one image and plays one matching sound.
 * Start looks up the target Image by object name and attaches a fresh AudioSource, so every
 * handler depends on Start having run first. Each handler loads a sprite by a fixed path under a
 * Resources folder, puts it on that Image, and plays one clip picked by a fixed index into the
 * inspector-filled audioClip list. The four button groups share that one list in consecutive index
 * ranges, so clip order in the inspector must match the handler order. PushBackButton leaves the
 * page by loading another scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The public handlers take no arguments, so each can be wired directly to a UI Button's OnClick
/// event in the inspector.
/// </summary>
public class Pronunciation : MonoBehaviour
{
    /// <summary>
    /// Public, but Start overwrites it with the Image found on the object named "Image2", so any
    /// inspector assignment is replaced at startup.
    /// </summary>
    public Image ImagePic2;
    /// <summary>
    /// Filled in the inspector and indexed by position: Choon buttons 1-12 use indices 0-11, Hatuon
    /// 1-9 use 12-20, Sokuon 1-9 use 21-29, Youon 1-9 use 30-38, so all handlers need 39 clips in
    /// exactly that order.
    /// </summary>
    public List<AudioClip> audioClip = new List<AudioClip>();
    /// <summary>
    /// Created in Start rather than assigned, so the GameObject needs no AudioSource set up in the
    /// editor; it stays null until Start runs.
    /// </summary>
    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only returns active objects and returns null when no match exists, in
        // which case GetComponent throws here and ImagePic2 is never set.
        ImagePic2 = GameObject.Find("Image2").GetComponent<Image>();

        // Start runs once per component instance, so one AudioSource is added for the lifetime of
        // this behaviour; any handler called before this line runs would hit a null audioSource.
        audioSource = this.gameObject.AddComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// 戻るボタンをクリックした時の処理
    /// </summary>
    public void PushBackButton()
    {
        // Loads by scene name, which must match a scene added to the build settings or the load
        // fails at runtime.
        SceneManager.LoadScene("Dspkana");
    }
    /// <summary>
    /// 長音ボタン1をクリックした時の処理
    /// </summary>
    public void ButtonCho1()
    {
        // Resources.Load takes a path relative to a Resources folder with no file extension and
        // returns null when no sprite exists there, so a wrong name leaves the Image with a null
        // sprite rather than throwing.
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon1");

        // Replacing the sprite on the shared Image means only the most recently clicked button's
        // picture is visible at any time.
        ImagePic2.sprite = sprite;
        // PlayOneShot does not stop sounds already playing on this source, so quick repeated
        // clicks overlap their clips instead of cutting each other off.
        audioSource.PlayOneShot(audioClip[0]);
    }
    /// <summary>
    /// 長音ボタン2をクリックした時の処理
    /// </summary>
    public void ButtonCho2()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon2");

        ImagePic2.sprite = sprite;
        // Every Choon handler plays the clip at its button number minus one, for example
        // ButtonCho2 plays index 1.
        audioSource.PlayOneShot(audioClip[1]);
    }
    /// <summary>
    /// 長音ボタン3をクリックした時の処理
    /// </summary>
    public void ButtonCho3()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon3");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[2]);
    }
    /// <summary>
    /// 長音ボタン4をクリックした時の処理
    /// </summary>
    public void ButtonCho4()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon4");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[3]);
    }
    /// <summary>
    /// 長音ボタン5をクリックした時の処理
    /// </summary>
    public void ButtonCho5()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon5");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[4]);
    }
    /// <summary>
    /// 長音ボタン6をクリックした時の処理
    /// </summary>
    public void ButtonCho6()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon6");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[5]);
    }
    /// <summary>
    /// 長音ボタン7をクリックした時の処理
    /// </summary>
    public void ButtonCho7()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon7");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[6]);
    }
    /// <summary>
    /// 長音ボタン8をクリックした時の処理
    /// </summary>
    public void ButtonCho8()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon8");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[7]);
    }
    /// <summary>
    /// 長音ボタン9をクリックした時の処理
    /// </summary>
    public void ButtonCho9()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon9");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[8]);
    }
    /// <summary>
    /// 長音ボタン10をクリックした時の処理
    /// </summary>
    public void ButtonCho10()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon10");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[9]);
    }
    /// <summary>
    /// 長音ボタン11をクリックした時の処理
    /// </summary>
    public void ButtonCho11()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon11");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[10]);
    }
    /// <summary>
    /// 長音ボタン12をクリックした時の処理
    /// </summary>
    public void ButtonCho12()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Choon12");

        ImagePic2.sprite = sprite;
        // Last Choon index; adding or removing a Choon button shifts every index that follows in
        // the list.
        audioSource.PlayOneShot(audioClip[11]);
    }
    /// <summary>
    /// 撥音ボタン1をクリックした時の処理
    /// </summary>
    public void ButtonHatu1()
    {
        // Hatuon clips start right after the twelve Choon clips, so ButtonHatuN plays index 11 +
        // N; for example Hatuon1 gives 11 + 1 = 12.
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon1");

        ImagePic2.sprite = sprite;
        // Indexing past the end of audioClip throws ArgumentOutOfRangeException, so the image is
        // already changed but no sound plays if the list is too short.
        audioSource.PlayOneShot(audioClip[12]);
    }
    /// <summary>
    /// 撥音ボタン2をクリックした時の処理
    /// </summary>
    public void ButtonHatu2()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon2");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[13]);
    }
    /// <summary>
    /// 撥音ボタン3をクリックした時の処理
    /// </summary>
    public void ButtonHatu3()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon3");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[14]);
    }
    /// <summary>
    /// 撥音ボタン4をクリックした時の処理
    /// </summary>
    public void ButtonHatu4()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon4");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[15]);
    }
    /// <summary>
    /// 撥音ボタン5をクリックした時の処理
    /// </summary>
    public void ButtonHatu5()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon5");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[16]);
    }
    /// <summary>
    /// 撥音ボタン6をクリックした時の処理
    /// </summary>
    public void ButtonHatu6()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon6");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[17]);
    }
    /// <summary>
    /// 撥音ボタン7をクリックした時の処理
    /// </summary>
    public void ButtonHatu7()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon7");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[18]);
    }
    /// <summary>
    /// 撥音ボタン8をクリックした時の処理
    /// </summary>
    public void ButtonHatu8()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon8");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[19]);
    }
    /// <summary>
    /// 撥音ボタン9をクリックした時の処理
    /// </summary>
    public void ButtonHatu9()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Hatuon9");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[20]);
    }
    /// <summary>
    /// 促音ボタン1をクリックした時の処理
    /// </summary>
    public void ButtonSoku1()
    {
        // Sokuon clips follow the nine Hatuon clips (12 + 9 = 21), so ButtonSokuN plays index 20 +
        // N; for example Sokuon5 gives 25.
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon1");

        ImagePic2.sprite = sprite;
        // The sprite name's number and the clip index differ by the group offset, so renaming an
        // image file does not change which sound plays.
        audioSource.PlayOneShot(audioClip[21]);
    }
    /// <summary>
    /// 促音ボタン2をクリックした時の処理
    /// </summary>
    public void ButtonSoku2()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon2");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[22]);
    }
    /// <summary>
    /// 促音ボタン3をクリックした時の処理
    /// </summary>
    public void ButtonSoku3()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon3");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[23]);
    }
    /// <summary>
    /// 促音ボタン4をクリックした時の処理
    /// </summary>
    public void ButtonSoku4()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon4");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[24]);
    }
    /// <summary>
    /// 促音ボタン5をクリックした時の処理
    /// </summary>
    public void ButtonSoku5()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon5");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[25]);
    }
    /// <summary>
    /// 促音ボタン6をクリックした時の処理
    /// </summary>
    public void ButtonSoku6()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon6");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[26]);
    }
    /// <summary>
    /// 促音ボタン7をクリックした時の処理
    /// </summary>
    public void ButtonSoku7()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon7");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[27]);
    }
    /// <summary>
    /// 促音ボタン8をクリックした時の処理
    /// </summary>
    public void ButtonSoku8()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon8");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[28]);
    }
    /// <summary>
    /// 促音ボタン9をクリックした時の処理
    /// </summary>
    public void ButtonSoku9()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Sokuon9");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[29]);
    }
    /// <summary>
    /// 拗音ボタン1をクリックした時の処理
    /// </summary>
    public void ButtonYou1()
    {
        // Youon clips follow the nine Sokuon clips (21 + 9 = 30), so ButtonYouN plays index 29 +
        // N; for example Youon4 gives 33.
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon1");

        ImagePic2.sprite = sprite;
        // Same pattern as the other groups: the loaded sprite and the indexed clip are chosen
        // independently, and only their shared button numbering keeps them in step.
        audioSource.PlayOneShot(audioClip[30]);
    }
    /// <summary>
    /// 拗音ボタン2をクリックした時の処理
    /// </summary>
    public void ButtonYou2()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon2");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[31]);
    }
    /// <summary>
    /// 拗音ボタン3をクリックした時の処理
    /// </summary>
    public void ButtonYou3()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon3");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[32]);
    }
    /// <summary>
    /// 拗音ボタン4をクリックした時の処理
    /// </summary>
    public void ButtonYou4()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon4");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[33]);
    }
    /// <summary>
    /// 拗音ボタン5をクリックした時の処理
    /// </summary>
    public void ButtonYou5()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon5");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[34]);
    }
    /// <summary>
    /// 拗音ボタン6をクリックした時の処理
    /// </summary>
    public void ButtonYou6()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon6");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[35]);
    }
    /// <summary>
    /// 拗音ボタン7をクリックした時の処理
    /// </summary>
    public void ButtonYou7()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon7");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[36]);
    }
    /// <summary>
    /// 拗音ボタン8をクリックした時の処理
    /// </summary>
    public void ButtonYou8()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon8");

        ImagePic2.sprite = sprite;
        audioSource.PlayOneShot(audioClip[37]);
    }
    /// <summary>
    /// 拗音ボタン9をクリックした時の処理
    /// </summary>
    public void ButtonYou9()
    {
        Sprite sprite = Resources.Load<Sprite>("Images/Options/Youon9");

        ImagePic2.sprite = sprite;
        // Highest index used by any handler: 29 + 9 = 38, which is why the list must hold at least
        // 39 clips.
        audioSource.PlayOneShot(audioClip[38]);
    }
}
