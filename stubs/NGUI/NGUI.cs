// Stand-in for the NGUI widgets that the game's scripts use: a label, a slider and the
// localization table.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public static class Localization
{
    /// <summary>The text for the key in the current language; no language file is shipped, so
    /// every key stands for itself.</summary>
    public static string Get(string key)
    {
        return key;
    }
}
