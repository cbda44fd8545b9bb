/*
 * Gives each of the game's settings a get and set pair over PlayerPrefs, each under its own fixed
 * key, with 0 as the default for every integer. MetricsManual and DeviceRangeManual have only
 * setters, so the tests read them straight from PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// The player's settings, each stored through PlayerPrefs under its own key.
/// </summary>
public static class Level {
    /// <summary>
    /// No range check is made: a stored 7 comes back as 7, and OptionsTests rely on that.
    /// </summary>
    public static int GetDrivingMode() {
        return PlayerPrefs.GetInt("DrivingMode", 0);
    }
    /// <summary>
    /// Each set is written at once; the PlayerPrefs stub rewrites its whole file on every SetInt.
    /// </summary>
    public static void SetDrivingMode(int mode) {
        PlayerPrefs.SetInt("DrivingMode", mode);
    }
    public static int GetSpeed() {
        return PlayerPrefs.GetInt("Speed", 0);
    }
    public static void SetSpeed(int speed) {
        PlayerPrefs.SetInt("Speed", speed);
    }
    public static int GetGear() {
        return PlayerPrefs.GetInt("Gear", 0);
    }
    public static void SetGear(int gear) {
        PlayerPrefs.SetInt("Gear", gear);
    }
    public static int GetDeviceRange() {
        return PlayerPrefs.GetInt("DeviceRange", 0);
    }
    public static void SetDeviceRange(int range) {
        PlayerPrefs.SetInt("DeviceRange", range);
    }
    public static int GetSliderPedals() {
        return PlayerPrefs.GetInt("SliderPedals", 0);
    }
    public static void SetSliderPedals(int pedals) {
        PlayerPrefs.SetInt("SliderPedals", pedals);
    }
    // 1 puts the options slider in the middle.
    public static float GetSensitivity() {
        // Only a getter exists here; a value that is present but not a float makes the stub's
        // float.Parse throw.
        return PlayerPrefs.GetFloat("Sensitivity", 1f);
    }
    public static void SetMetricsManual(int manual) {
        PlayerPrefs.SetInt("MetricsManual", manual);
    }
    public static void SetDeviceRangeManual(int manual) {
        PlayerPrefs.SetInt("DeviceRangeManual", manual);
    }
}
