using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScript : MonoBehaviour
{
    public GameObject HiraPanel, KanaPanel, IPAPanel;

    private void Awake()
    {
        // Awake runs before Start, so the 600×900 windowed size is requested before the panels are
        // set up.
        Screen.SetResolution(600, 900, false);
    }

    // Start is called before the first frame update
    void Start()
    {

        // Exactly one of the three panels is shown at a time. The hiragana panel is the default on
        // entry.
        HiraPanel.SetActive(true);
        KanaPanel.SetActive(false);
        IPAPanel.SetActive(false);

    }


    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Kana選択ボタンをクリックした時の処理
    /// </summary>
    public void PushKatakanaButton()
    {
        // Every switch sets all three panels explicitly, so the result does not depend on which
        // panel was shown before.
        HiraPanel.SetActive(false);
        KanaPanel.SetActive(true);
        IPAPanel.SetActive(false);

    }

    /// <summary>
    /// Hiragana選択ボタンをクリックした時の処理
    /// </summary>
    public void PushHiraganaButton()
    {
        HiraPanel.SetActive(true);
        KanaPanel.SetActive(false);
        IPAPanel.SetActive(false);

    }

    public void PushIPAButton()
    {
        IPAPanel.SetActive(true);
        HiraPanel.SetActive(false);
        KanaPanel.SetActive(false);
    }

    /// <summary>
    /// 練習開始ボタンをクリックした時の処理
    /// </summary>
    public void PushTrainigButton()
    {
        // The scene name must match a scene in the build settings.
        SceneManager.LoadScene("DspKana");
    }
}
