// The start: loads StartScene, then reads commands from standard input, one a line, and prints the
// screen after each. A command is a public method of the scene's script (a button), a Toggle field
// (a click on that toggle), "Slider 2.5" (moves the slider) or "wait 3" (3 seconds of play time).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each input line is split on spaces and run against the loaded scene's script. Any scene change
// the command asked for is then made before the screen is printed again. Run finds its target
// through reflection on Scenes.script, and Show walks SceneManager.objects and empties the clip
// record it prints.
Scenes.Load("StartScene");
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    // Only exceptions wrapped by reflection's Invoke, which are those thrown from a button method,
    // are reported here, by their inner message.
    try { Run(words); }
    catch (TargetInvocationException e) { Console.WriteLine("exception: " + e.InnerException.Message); }
    // LoadScene only records the request, so the new scene is built here, after the command has
    // finished.
    Scenes.LoadRequested();
    Show();
}

static void Run(string[] words)
{
    var script = Scenes.script;
    var type = script?.GetType();
    // The number is parsed in the invariant culture, so "2.5" reads the same on any machine. A
    // number after another first word, or with no active Slider, ends as unknown.
    if (words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
    {
        if (words[0] == "wait") { MonoBehaviour.PassTime(number); return; }
        if (words[0] == "Slider" && GameObject.Find("Slider") is GameObject slider) { slider.GetComponent<Slider>().value = number; return; }
    }
    else if (words.Length == 1 && type?.GetField(words[0]) is FieldInfo field && field.FieldType == typeof(Toggle))
    {
        // A flip always changes the value, so the toggle's listener runs as it would on a click.
        var toggle = (Toggle)field.GetValue(script);
        toggle.isOn = !toggle.isOn;
        return;
    }
    else if (words.Length == 1 && type?.GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) is MethodInfo button)
    {
        // Only parameterless public instance methods declared on the script's own type match.
        button.Invoke(script, null);
        return;
    }
    Console.WriteLine("unknown command: " + string.Join(" ", words));
}

static void Show()
{
    Console.WriteLine($"== {Scenes.current}, window {Screen.width}x{Screen.height}{(Screen.fullScreen ? ", full screen" : ", windowed")}");
    foreach (var o in SceneManager.objects.Where(o => o.activeSelf && o.GetComponent<Toggle>() == null))
    {
        // Text is checked before Image and Slider, and newlines are escaped to keep each object on
        // one line.
        if (o.GetComponent<Text>() is Text t)
            Console.WriteLine($"{o.name}: \"{t.text?.Replace("\n", "\\n")}\" colour ({t.color.r}, {t.color.g}, {t.color.b}, {t.color.a})");
        else if (o.GetComponent<Image>() is Image i) Console.WriteLine($"{o.name}: picture {i.sprite?.name ?? "none"}");
        else if (o.GetComponent<Slider>() is Slider s) Console.WriteLine($"{o.name}: {s.value}");
        else Console.WriteLine(o.name + (o.transform.localPosition.x != 0 ? $" at x {o.transform.localPosition.x}" : ""));
    }
    Console.WriteLine("hidden: " + string.Join(", ", SceneManager.objects.Where(o => !o.activeSelf).Select(o => o.name)));
    Console.WriteLine("toggles on: " + string.Join(", ", SceneManager.objects.Where(o => o.GetComponent<Toggle>()?.isOn == true).Select(o => o.name)));
    Console.WriteLine("played: " + string.Join(", ", AudioSource.played));
    // Each screen therefore lists only the clips played since the one before.
    AudioSource.played.Clear();
}
