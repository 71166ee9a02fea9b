// The host's part that Unity and the scenes' Inspectors would do: builds each scene and loads the
// scene that a script asks for. The example and the tests load scenes through this one class.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // Each scene, its script (GameScene holds none in this project) and how many clips it is given.
    static readonly (string name, Type script, int clips)[] table =
    {
        ("StartScene", typeof(StartScript), 0),
        ("DspKana", typeof(AiueoScript), 104),
        ("Pronunciation", typeof(Pronunciation), 39),
        ("GameScene", null, 0),
    };
    static readonly string[] textObjects = { "Counter", "SpdTm", "Message", "AutoButton", "ChangeButton" };
    static readonly string[] imageObjects = { "RandomButton", "SoundButton" };

    public static string current { get; private set; }
    public static MonoBehaviour script { get; private set; }

    // Scene names are compared without case, as Unity does.
    public static MonoBehaviour Load(string name)
    {
        var scene = Array.Find(table, s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
        if (scene.name == null) throw new ArgumentException("no scene " + name);
        SceneManager.Unload();
        current = scene.name;
        script = null;
        if (scene.script == null) return null;

        script = (MonoBehaviour)new GameObject(scene.script.Name).AddComponent(scene.script);
        foreach (var field in scene.script.GetFields(BindingFlags.Public | BindingFlags.Instance))
            Fill(field, scene.clips);
        if (script is AiueoScript training)
        {
            var slider = new GameObject("Slider").AddComponent<Slider>();
            slider.value = 1;
            slider.onValueChanged.AddListener(_ => training.SliderChange());
        }
        if (script is Pronunciation) new GameObject("Image2").AddComponent<Image>();

        foreach (var step in new[] { "Awake", "Start" })
            scene.script.GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, null);
        return script;
    }

    // Loads the scene that a script asked for during the last command, if any.
    public static void LoadRequested()
    {
        if (SceneManager.requested != null) Load(SceneManager.requested);
    }

    static void Fill(FieldInfo field, int clips)
    {
        string name = field.Name;
        if (field.FieldType == typeof(GameObject))
        {
            var gameObject = new GameObject(name);
            // The two buttons' labels as the scene shows them before a script changes them.
            if (Array.IndexOf(textObjects, name) >= 0)
                gameObject.AddComponent<Text>().text = name == "AutoButton" ? "AUTO" : name == "ChangeButton" ? "カタカナへ" : "";
            if (Array.IndexOf(imageObjects, name) >= 0) gameObject.AddComponent<Image>();
            field.SetValue(script, gameObject);
        }
        else if (field.FieldType == typeof(Image))
            field.SetValue(script, new GameObject(name).AddComponent<Image>());
        else if (field.FieldType == typeof(Sprite))
            field.SetValue(script, new Sprite { name = name });
        else if (field.FieldType == typeof(List<AudioClip>))
            for (int i = 0; i < clips; i++) ((List<AudioClip>)field.GetValue(script)).Add(new AudioClip { name = i.ToString() });
        else if (field.FieldType == typeof(Toggle))
        {
            var toggle = new GameObject(name).AddComponent<Toggle>();
            string handler = name.StartsWith("k") ? "PushToggle2Button"
                : char.IsDigit(name[^1]) ? "PushToggle3Button" : "PushToggleButton";
            var click = (Action)Delegate.CreateDelegate(typeof(Action), script, handler);
            toggle.onValueChanged.AddListener(_ => click());
            field.SetValue(script, toggle);
        }
    }
}
