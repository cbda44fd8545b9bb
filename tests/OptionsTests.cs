/*
 * Checks the options screen. Each test builds a fresh scene through Start.Load with chosen
 * PlayerPrefs lines, calls an Options Change method and checks both the label and the stored
 * value. Steering modes 0 to 3 map in order to the four steering objects, with exactly one active.
 * Direction true steps forward and false steps back, each wrapping at the ends.
 */
using UnityEngine;
using Xunit;

public class OptionsTests {
    static GameObject[] Steering(Options options) {
        return new[] { options.steering_tilt, options.steering_buttons, options.steering_wheel, options.steering_real };
    }

    static void AssertOnlyActive(Options options, int mode) {
        // Exactly the object at index mode must be active; every other one must be inactive.
        for (int i = 0; i < 4; i++) Assert.Equal(i == mode, Steering(options)[i].activeSelf);
    }

    [Fact]
    public void StartShowsSavedSettings() {
        // Lines are key=value separated by \n, as the PlayerPrefs stub reads them. The test
        // expects Sensitivity 1.25 to put the slider at 0.75.
        var options = Start.Load("DrivingMode=2\nSpeed=1\nGear=1\nDeviceRange=1\nSliderPedals=1\nSensitivity=1.25").options;
        AssertOnlyActive(options, 2);
        Assert.Equal("英里/时", options.metrics.text);
        Assert.Equal("手动", options.transmission.text);
        Assert.Equal("中级", options.graphics.text);
        Assert.Equal("开", options.pedals.text);
        Assert.Equal(0.75f, options.sensitivity_slider.value);
    }

    [Fact]
    public void ChangeSteeringCyclesAndSaves() {
        var options = Start.Load().options;
        foreach (int mode in new[] { 1, 2, 3, 0 }) {
            // Forward from 0 goes 1, 2, 3, then wraps to 0; the second loop walks back from 0
            // through 3.
            options.ChangeSteering(true);
            AssertOnlyActive(options, mode);
            Assert.Equal(mode, Level.GetDrivingMode());
        }
        foreach (int mode in new[] { 3, 2, 1, 0 }) {
            options.ChangeSteering(false);
            AssertOnlyActive(options, mode);
            Assert.Equal(mode, Level.GetDrivingMode());
        }
    }

    [Fact]
    public void ChangeMetricsTogglesAndMarksManual() {
        var options = Start.Load().options;
        options.ChangeMetrics(true);
        Assert.Equal("英里/时", options.metrics.text);
        Assert.Equal(1, Level.GetSpeed());
        // Read straight from PlayerPrefs, since Level has only a setter for this key.
        Assert.Equal(1, PlayerPrefs.GetInt("MetricsManual", 0));
        options.ChangeMetrics(false);
        Assert.Equal("千米/时", options.metrics.text);
        Assert.Equal(0, Level.GetSpeed());
    }

    [Fact]
    public void ChangeGearToggles() {
        var options = Start.Load().options;
        options.ChangeGear(true);
        Assert.Equal("手动", options.transmission.text);
        Assert.Equal(1, Level.GetGear());
        // The gear has two states, so either direction flips it; true twice returns to 0.
        options.ChangeGear(true);
        Assert.Equal("自动", options.transmission.text);
        Assert.Equal(0, Level.GetGear());
    }

    [Fact]
    public void ChangeGraphicsCyclesAndMarksManual() {
        var options = Start.Load().options;
        // Four graphics levels wrap the same way as steering, and either direction marks
        // DeviceRangeManual.
        foreach (var (level, text) in new[] { (1, "中级"), (2, "高级"), (3, "超级"), (0, "低级") }) {
            options.ChangeGraphics(true);
            Assert.Equal(text, options.graphics.text);
            Assert.Equal(level, Level.GetDeviceRange());
        }
        foreach (var (level, text) in new[] { (3, "超级"), (2, "高级"), (1, "中级"), (0, "低级") }) {
            options.ChangeGraphics(false);
            Assert.Equal(text, options.graphics.text);
            Assert.Equal(level, Level.GetDeviceRange());
        }
        Assert.Equal(1, PlayerPrefs.GetInt("DeviceRangeManual", 0));
    }

    [Fact]
    public void ChangePedalsTogglesAndLeavesOtherSettings() {
        // The stub's SetInt reloads and rewrites the whole file, so Gear and DrivingMode must
        // survive the pedal changes.
        var options = Start.Load("Gear=1\nDrivingMode=3").options;
        options.ChangePedals(true);
        Assert.Equal("开", options.pedals.text);
        Assert.Equal(1, Level.GetSliderPedals());
        options.ChangePedals(false);
        Assert.Equal("关", options.pedals.text);
        Assert.Equal(0, Level.GetSliderPedals());
        Assert.Equal(1, Level.GetGear());
        Assert.Equal(3, Level.GetDrivingMode());
    }

    [Fact]
    public void ValuesOutOfRangeLeaveTheScreenAsItWas() {
        // Stored values outside each range select nothing. All four steering objects stay active
        // and the labels stay null. The Change calls keep the stored values, though
        // DeviceRangeManual is still set.
        var options = Start.Load("DrivingMode=7\nDeviceRange=9\nSliderPedals=2").options;
        for (int i = 0; i < 4; i++) Assert.True(Steering(options)[i].activeSelf);
        Assert.Null(options.graphics.text);
        Assert.Null(options.pedals.text);
        options.ChangeGraphics(true);
        options.ChangePedals(true);
        Assert.Null(options.graphics.text);
        Assert.Equal(9, Level.GetDeviceRange());
        Assert.Equal(1, PlayerPrefs.GetInt("DeviceRangeManual", 0));
        Assert.Equal(2, Level.GetSliderPedals());
    }
}
