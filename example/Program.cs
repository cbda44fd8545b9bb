// The start: builds the scene, runs frames and reads the player's clicks from standard input,
// one a line: "TYPE METHOD [ARG...]", "click X Y" or "wait SECONDS". After each it runs a frame
// and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Each GameObject the Scene makes adds itself to Engine.scene, so the first Frame runs Awake and
// Start on all of them before the first screen is printed.
new Scene();
Engine.Frame();
Print();
for (string line; (line = Console.ReadLine()) != null;) {
    // Runs of spaces are dropped, so a blank or all-space line gives no words and is skipped
    // without a frame.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try {
        if (words[0] == "click") {
            // Click only stores the point; the Frame after the command lets OnGUI see it. A
            // missing coordinate throws and is reported below.
            Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
        } else if (words[0] == "wait") {
            // Frames of 1/30 s run until the clock passes the end, so wait 1 runs about 30 frames,
            // plus the usual one after the command.
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        } else {
            Call(words);
        }
    } catch (Exception e) {
        // Invoke wraps exceptions from the called method in TargetInvocationException, so the
        // inner message is shown; a failed line runs no frame.
        Console.WriteLine("can't: " + (e.InnerException ?? e).Message);
        continue;
    }
    Engine.Frame();
    Print();
}

static void Call(string[] words) {
    var type = typeof(Options).Assembly.GetType(words[0]) ?? throw new ArgumentException("no type " + words[0]);
    var method = words.Length > 1 ? type.GetMethod(words[1]) : null;
    if (method == null) throw new ArgumentException("no method " + string.Join(" ", words.Take(2)));
    // The prefab object that Scene made comes first in scene order, so LoadingVideoAdsProcess goes
    // through its static Instance; any other type takes the first matching component in
    // Engine.scene.
    object target = type == typeof(LoadingVideoAdsProcess) ? LoadingVideoAdsProcess.Instance
        : Engine.scene.Select(gameObject => gameObject.GetComponent(type)).FirstOrDefault(component => component != null) ?? throw new ArgumentException("no " + words[0] + " in the scene");
    var parameters = method.GetParameters();
    // Words from the third on are converted to each parameter's type, e.g. "Options ChangeGraphics
    // true" passes the bool true; extra words are ignored.
    method.Invoke(target, parameters.Select((parameter, i) => i + 2 < words.Length
        ? Convert.ChangeType(words[i + 2], parameter.ParameterType, CultureInfo.InvariantCulture)
        : parameter.HasDefaultValue ? parameter.DefaultValue : throw new ArgumentException("missing " + parameter.Name)).ToArray());
}

static void Print() {
    Console.WriteLine("--- scene " + Application.loadedLevelName);
    // Inactive objects, such as loading_ads at first, are left out.
    foreach (var gameObject in Engine.scene.Where(gameObject => gameObject.activeSelf)) {
        var shown = gameObject.name + " [" + gameObject.tag + "]";
        if (gameObject.GetComponent<UILabel>() is UILabel label) shown += " " + label.text;
        if (gameObject.GetComponent<Text>() is Text text) shown += " " + text.text;
        if (gameObject.GetComponent<UISlider>() is UISlider slider) shown += " " + slider.value.ToString(CultureInfo.InvariantCulture);
        if (gameObject.GetComponent<AudioSource>() is AudioSource audio) shown += audio.isPlaying ? " playing " + audio.clip.name : " silent";
        if (gameObject.GetComponent<CytarenSdk>() is CytarenSdk sdk) shown += sdk.bannerBottomShown ? " banner shown" : " no banner";
        if (gameObject.GetComponent<SemaforPart>() is SemaforPart semafor) shown += semafor.isOn ? " on" : " off";
        Console.WriteLine(shown);
    }
}
