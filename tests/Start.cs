using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Start {
    /// <summary>A fresh scene with the given PlayerPrefs lines, after its first frame.</summary>
    public static Scene Load(string prefs = "") {
        Application.LoadLevel("Test");
        File.WriteAllText("PlayerPrefs.txt", prefs);
        var scene = new Scene();
        Engine.Frame();
        return scene;
    }
}
