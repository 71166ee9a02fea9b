// One test for each job of the three scenes, loading scenes as the example does, then the rules
// the jobs rest on. The scripts keep static state, so the tests run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its scene afresh through Scenes.Load, which empties SceneManager.objects and
/// stops every coroutine. Tests must still run one at a time because AiueoScript's lists and counts
/// are static.
/// </summary>
public class JobTests
{
    /// <summary>
    /// GameObject.Find skips hidden objects, so asking for one that is hidden throws instead of
    /// returning its text.
    /// </summary>
    static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static string PictureOf(string name) => GameObject.Find(name).GetComponent<Image>().sprite?.name;

    /// <summary>
    /// The record is cleared before the load, so a test's played list also holds any clip played
    /// while the scene starts. The scene's clips are named by index, "0" to "103".
    /// </summary>
    static AiueoScript Training()
    {
        AudioSource.played.Clear();
        return (AiueoScript)Scenes.Load("DspKana");
    }

    /// <summary>
    /// Each press is followed at once by a read of the picture, so the array gives the shown order,
    /// one name per step.
    /// </summary>
    static string[] Steps(AiueoScript training, int count) =>
        Enumerable.Range(0, count).Select(_ => { training.PushStepButton(); return PictureOf("ImagePic"); }).ToArray();

    [Fact]
    public void StartScreenOpens()
    {
        // Load runs Awake and then Start. After that the window is 600x900 and windowed, and only
        // the hiragana panel is shown.
        var start = (StartScript)Scenes.Load("StartScene");
        Assert.Equal((600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal((true, false, false), (start.HiraPanel.activeSelf, start.KanaPanel.activeSelf, start.IPAPanel.activeSelf));
    }

    [Fact]
    public void PanelsSwitch()
    {
        var start = (StartScript)Scenes.Load("StartScene");
        start.PushKatakanaButton();
        Assert.Equal((false, true, false), (start.HiraPanel.activeSelf, start.KanaPanel.activeSelf, start.IPAPanel.activeSelf));
        start.PushIPAButton();
        Assert.Equal((false, false, true), (start.HiraPanel.activeSelf, start.KanaPanel.activeSelf, start.IPAPanel.activeSelf));
        start.PushHiraganaButton();
        Assert.Equal((true, false, false), (start.HiraPanel.activeSelf, start.KanaPanel.activeSelf, start.IPAPanel.activeSelf));
    }

    [Fact]
    public void ScenesChange()
    {
        ((StartScript)Scenes.Load("StartScene")).PushTrainigButton();
        // PushTrainigButton only asks for the scene, so nothing changes until LoadRequested runs.
        Scenes.LoadRequested();
        Assert.Equal("DspKana", Scenes.current);
        ((AiueoScript)Scenes.script).PushBackButton();
        Scenes.LoadRequested();
        Assert.Equal("StartScene", Scenes.current);
        Training().PushOptionButton2();
        Scenes.LoadRequested();
        Assert.Equal("Pronunciation", Scenes.current);
        ((Pronunciation)Scenes.script).PushBackButton();
        Scenes.LoadRequested();
        Assert.Equal("DspKana", Scenes.current);
    }

    [Fact]
    public void TrainingScreenOpens()
    {
        // The scene opens with toggleA on and its five entries selected. This accounts for "5
        // left", "No. of Select 5" and a blue message.
        var training = Training();
        Assert.True(training.toggleA.isOn);
        Assert.Equal("masa", PictureOf("ImagePic"));
        Assert.Equal(("5 left", "1.0 s"), (TextOf("Counter"), TextOf("SpdTm")));
        Assert.Equal("HIRAGANA Training\nNo. of Select 5\nDisplay Speed  1.0 s\nDisplay Order Sequential\nSound ON", TextOf("Message"));
        Assert.Equal(new Color(0, 0, 1, 1), GameObject.Find("Message").GetComponent<Text>().color);
    }

    [Fact]
    public void HiraganaRowsBuildTheListInTableOrder()
    {
        var training = Training();
        training.togglePya.isOn = true;
        training.toggleKya.isOn = true;
        // Pya is switched on before Kya, yet 71 to 73 come before 101 to 103, so the list follows
        // table order and not click order. The total is 5 + 3 + 3 = 11.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 71, 72, 73, 101, 102, 103 }, AiueoScript.dspNo.Take(AiueoScript.numE));
        Assert.Equal("11 left", TextOf("Counter"));
        Assert.Contains("No. of Select 11\n", TextOf("Message"));
    }

    [Fact]
    public void KatakanaPage()
    {
        var training = Training();
        training.PushChangeButton();
        // The katakana page is reached by moving the page strip to x = -1500, and the button's
        // label names the page it leads back to.
        Assert.Equal((-1500f, "ひらがなへ"), (training.panelPages.transform.localPosition.x, TextOf("ChangeButton")));
        training.ktoggleKa.isOn = true;
        Assert.Equal(new[] { "Ka5", "Ka6" }, Steps(training, 2));
        training.PushChangeButton();
        Assert.Equal((0f, "カタカナへ"), (training.panelPages.transform.localPosition.x, TextOf("ChangeButton")));
    }

    [Fact]
    public void ConfusableKanaPageMixesHiraganaAndKatakana()
    {
        var training = Training();
        training.PushOptionButton1();
        // The confusable page sits at x = -3000, two page widths along.
        Assert.Equal((-3000f, "MAIN"), (training.panelPages.transform.localPosition.x, TextOf("ChangeButton")));
        Assert.StartsWith("間違えやすい ひらがなカタカナ練習", TextOf("Message"));
        training.toggleHi1.isOn = true;
        training.toggleKa1.isOn = true;
        // Each confusable toggle adds two entries. Hi1 gives Hi1 and Hi39, and Ka1 gives Ka0 and
        // Ka30, so one list holds both scripts.
        Assert.Equal(new[] { "Hi1", "Hi39", "Ka0", "Ka30" }, Steps(training, 4));
        training.PushOptionButton1();
        Assert.Equal(0f, training.panelPages.transform.localPosition.x);
        Assert.StartsWith("HIRAGANA Training", TextOf("Message"));
    }

    [Fact]
    public void StepCountsDownAndStartsAgainAfterTheLast()
    {
        var training = Training();
        training.toggleKa.isOn = true;
        // toggleKa plus the default toggleA selects 10 entries, so two steps leave 8.
        Assert.Equal(new[] { "Hi0", "Hi1" }, Steps(training, 2));
        Assert.Equal("8 left", TextOf("Counter"));
        Steps(training, 8);
        Assert.Equal("0 left", TextOf("Counter"));
        // The step after the last one starts the list again and counts it. Ten entries minus one
        // step leaves "9 left".
        Assert.Equal(new[] { "Hi0" }, Steps(training, 1));
        Assert.Equal("9 left", TextOf("Counter"));
        // Eleven steps played eleven clips, each named by its table index, 0 to 9 and then 0
        // again.
        Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" }, AudioSource.played);
    }

    [Fact]
    public void AutoStepsEachSecondToTheEndAndRefusesAnEmptySelection()
    {
        var training = Training();
        training.PushAutoButton();
        Assert.Equal("STOP", TextOf("AutoButton"));
        // At the default 1.0 s speed, nothing plays by 0.9 s and the first clip plays by 1.1 s.
        MonoBehaviour.PassTime(0.9f);
        Assert.Empty(AudioSource.played);
        MonoBehaviour.PassTime(0.2f);
        Assert.Equal(new[] { "0" }, AudioSource.played);
        MonoBehaviour.PassTime(10);
        // Five entries take five seconds. Auto then stops by itself at the end and gives the label
        // back.
        Assert.Equal(new[] { "0", "1", "2", "3", "4" }, AudioSource.played);
        Assert.Equal("AUTO", TextOf("AutoButton"));
        training.PushAutoButton();
        // Two presses start and stop auto, so no clip plays in the next two seconds.
        training.PushAutoButton();
        Assert.Equal("AUTO", TextOf("AutoButton"));
        MonoBehaviour.PassTime(2);
        Assert.Equal(5, AudioSource.played.Count);
        training.PushAutoButton();
        MonoBehaviour.PassTime(0.5f);
        training.PushAutoButton();
        // Stopping and starting again restarts the one-second wait from the second start. Only the
        // new wait ends within the next second, which adds exactly one clip.
        training.PushAutoButton();
        MonoBehaviour.PassTime(1);
        // The run that follows a finished run begins again at the first entry, clip "0".
        Assert.Equal(new[] { "0", "1", "2", "3", "4", "0" }, AudioSource.played);

        // A fresh scene with every toggle off tests the empty case. Auto refuses to start, no clip
        // plays, and the message turns red.
        training = Training();
        training.ButtonAllOFF();
        training.PushAutoButton();
        MonoBehaviour.PassTime(10);
        Assert.Equal("AUTO", TextOf("AutoButton"));
        Assert.Empty(AudioSource.played);
        Assert.Equal("選択してください。\n Please select ToggleButton", TextOf("Message"));
        Assert.Equal(new Color(1, 0, 0, 1), GameObject.Find("Message").GetComponent<Text>().color);
    }

    [Fact]
    public void SliderSetsTheSpeed()
    {
        var training = Training();
        // The slider starts at 1, and Scenes sets that value before adding the listener, so only
        // this change reaches SliderChange.
        GameObject.Find("Slider").GetComponent<Slider>().value = 2.5f;
        Assert.Equal("2.5 s", TextOf("SpdTm"));
        Assert.Contains("Display Speed  2.5 s\n", TextOf("Message"));
        training.PushAutoButton();
        // At 2.5 s, the first clip is not played by 2.4 s but is played by 2.6 s.
        MonoBehaviour.PassTime(2.4f);
        Assert.Empty(AudioSource.played);
        MonoBehaviour.PassTime(0.2f);
        Assert.Single(AudioSource.played);
    }

    [Fact]
    public void RandomShufflesTheSelectionAndSequentialRestoresIt()
    {
        var training = Training();
        training.ButtonAllON();
        training.PushRandom();
        var shuffled = AiueoScript.dspNo.Take(AiueoScript.numE).ToArray();
        // After the shuffle, the order is a permutation of 0 to 103 that differs from the sorted
        // one.
        Assert.NotEqual(Enumerable.Range(0, 104), shuffled);
        Assert.Equal(Enumerable.Range(0, 104), shuffled.OrderBy(n => n));
        Assert.Equal("randomON", PictureOf("RandomButton"));
        Assert.Contains("\nDisplay Order Random\n", TextOf("Message"));
        training.PushRandom();
        // A second press puts the list back in table order.
        Assert.Equal(Enumerable.Range(0, 104), AiueoScript.dspNo.Take(AiueoScript.numE));
        Assert.Equal("randomOFF", PictureOf("RandomButton"));
        Assert.Contains("\nDisplay Order Sequential\n", TextOf("Message"));
    }

    [Fact]
    public void ShuffledConfusableListKeepsEachEntryWithItsKana()
    {
        var training = Training();
        training.PushOptionButton1();
        training.ButtonAllON();
        // Entries are taken as pairs of dspNo and jgKana at the same index. Comparing the sorted
        // pairs before and after the shuffle checks that both arrays move together.
        var entries = Enumerable.Range(0, AiueoScript.numE).Select(i => (AiueoScript.dspNo[i], AiueoScript.jgKana[i])).ToArray();
        training.PushRandom();
        var shuffled = Enumerable.Range(0, AiueoScript.numE).Select(i => (AiueoScript.dspNo[i], AiueoScript.jgKana[i]));
        Assert.Equal(entries.OrderBy(e => e), shuffled.OrderBy(e => e));
    }

    [Fact]
    public void SoundOffStillShowsThePicture()
    {
        var training = Training();
        training.PushSound();
        Assert.Equal("soundOFF", PictureOf("SoundButton"));
        Assert.EndsWith("\nSound OFF", TextOf("Message"));
        // While muted, the step still shows its picture and advances without playing.
        Assert.Equal(new[] { "Hi0" }, Steps(training, 1));
        Assert.Empty(AudioSource.played);
        training.PushSound();
        Assert.Equal("soundON", PictureOf("SoundButton"));
        Steps(training, 1);
        // The next step after sound returns is the second entry, so clip "1" plays. The muted step
        // was counted.
        Assert.Equal(new[] { "1" }, AudioSource.played);
    }

    [Fact]
    public void AllOnAndAllOffFollowThePageShown()
    {
        var training = Training();
        training.ButtonAllON();
        Assert.Equal("104 left", TextOf("Counter"));
        training.ButtonAllOFF();
        Assert.Equal("0 left", TextOf("Counter"));
        training.PushChangeButton();
        // On the katakana page, ButtonAllON selects 104 entries, and each has jgKana 1.
        training.ButtonAllON();
        Assert.Equal(104, AiueoScript.numE);
        Assert.All(AiueoScript.jgKana.Take(104), kana => Assert.Equal(1, kana));
        training.PushOptionButton1();
        training.ButtonAllON();
        // On the confusable page, ButtonAllON selects 71 entries.
        Assert.Equal("71 left", TextOf("Counter"));
        training.ButtonAllOFF();
        Assert.Equal("0 left", TextOf("Counter"));
    }

    [Fact]
    public void GameShufflesTheSelectionAndLoadsGameScene()
    {
        var training = Training();
        training.ButtonAllON();
        training.PushGameButton();
        Scenes.LoadRequested();
        Assert.Equal("GameScene", Scenes.current);
        // GameScene has no script, so Load returns before building any object.
        Assert.Empty(SceneManager.objects);
        var order = AiueoScript.dspNo.Take(AiueoScript.numE).ToArray();
        // The game button shuffles the full selection on its way out.
        Assert.NotEqual(Enumerable.Range(0, 104), order);
        Assert.Equal(Enumerable.Range(0, 104), order.OrderBy(n => n));
    }

    [Fact]
    public void GameKeepsAnOrderAlreadyShuffled()
    {
        var training = Training();
        training.ButtonAllON();
        training.PushRandom();
        var shuffled = AiueoScript.dspNo.Take(AiueoScript.numE).ToArray();
        training.PushGameButton();
        // When the order was already shuffled, the game button keeps it as it is.
        Assert.Equal(shuffled, AiueoScript.dspNo.Take(AiueoScript.numE));
    }

    [Fact]
    public void PronunciationButtonsShowTheirPictureAndPlayTheirClip()
    {
        var pronunciation = Scenes.Load("Pronunciation");
        int clip = 0;
        // There are 12 + 9 + 9 + 9 = 39 buttons. clip counts across the groups, so ButtonHatu1
        // plays clip "12".
        foreach (var (button, picture, count) in new[] { ("Cho", "Choon", 12), ("Hatu", "Hatuon", 9), ("Soku", "Sokuon", 9), ("You", "Youon", 9) })
            for (int i = 1; i <= count; i++, clip++)
            {
                AudioSource.played.Clear();
                // The buttons are found by name, for example ButtonCho3, which should show Choon3.
                typeof(Pronunciation).GetMethod("Button" + button + i).Invoke(pronunciation, null);
                Assert.Equal(picture + i, PictureOf("Image2"));
                Assert.Equal(new[] { clip.ToString() }, AudioSource.played);
            }
    }
}
