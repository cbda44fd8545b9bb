/*
 * Drives an options screen whose values are stored through the static Level class. Start reads
 * each stored value once and sets the matching labels, the slider and exactly one of four steering
 * objects. Each Change method then reads the current value, moves it to the next one, and writes
 * both the label and Level in the same branch, so the screen and the stored setting stay in step.
 * Steering and graphics step through four values, 0 to 3, in either direction with wrap-around.
 * Speed units, gearbox and pedals switch between two values whatever the direction argument is.
 */
using System;
using System.Runtime;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Options : MonoBehaviour {
    public GameObject steering_tilt;
    public GameObject steering_buttons;
    public GameObject steering_wheel;
    public GameObject steering_real;
    public UILabel metrics;
    public UILabel transmission;
    public UILabel graphics;
    public UILabel pedals;
    public UISlider sensitivity_slider;

	/// <summary>
	/// A driving mode or device range outside 0 to 3 matches no branch, so the objects or label
	/// keep whatever state they had in the scene.
	/// </summary>
	void Start () {
        // Apply the saved UI options
        if (Level.GetDrivingMode() == 0) {
            steering_tilt.SetActive(true);
            steering_buttons.SetActive(false);
            steering_wheel.SetActive(false);
            steering_real.SetActive(false);
        } else if (Level.GetDrivingMode() == 1) {
            steering_tilt.SetActive(false);
            steering_buttons.SetActive(true);
            steering_wheel.SetActive(false);
            steering_real.SetActive(false);
        } else if (Level.GetDrivingMode() == 2) {
            steering_tilt.SetActive(false);
            steering_buttons.SetActive(false);
            steering_wheel.SetActive(true);
            steering_real.SetActive(false);
        } else if (Level.GetDrivingMode() == 3) {
            steering_tilt.SetActive(false);
            steering_buttons.SetActive(false);
            steering_wheel.SetActive(false);
            steering_real.SetActive(true);
        }

        if (Level.GetSpeed() == 0) {
            metrics.text = "千米/时";
        } else {
            metrics.text = "英里/时";
        }

        if (Level.GetGear() == 0) {
            transmission.text = "自动";
        } else {
            transmission.text = "手动";
        }

        if (Level.GetDeviceRange() == 0) {
            graphics.text = "低级";
        } else if (Level.GetDeviceRange() == 1) {
            graphics.text = "中级";
        } else if (Level.GetDeviceRange() == 2) {
            graphics.text = "高级";
        } else if (Level.GetDeviceRange() == 3) {
            graphics.text = "超级";
        }

        if (Level.GetSliderPedals() == 0) {
            pedals.text = "关";
        } else if (Level.GetSliderPedals() == 1) {
            pedals.text = "开";
        }

        // The slider shows the stored sensitivity shifted down by 0.5; a stored 1.0 appears as
        // 0.5.
        sensitivity_slider.value = Level.GetSensitivity() - 0.5f;
    }
    /// <summary>
    /// Forward goes 0→1→2→3→0 and backward goes 0→3→2→1→0, and only the object for the new mode
    /// stays active. The chain is else-if, so only one step happens per call even though each
    /// branch changes the mode that the later conditions would read.
    /// </summary>
    public void ChangeSteering(bool right) {
        if (right) {
            if (Level.GetDrivingMode() == 0) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(true);
                steering_wheel.SetActive(false);
                steering_real.SetActive(false);
                Level.SetDrivingMode(1);
            } else if (Level.GetDrivingMode() == 1) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(true);
                steering_real.SetActive(false);
                Level.SetDrivingMode(2);
            } else if (Level.GetDrivingMode() == 2) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(false);
                steering_real.SetActive(true);
                Level.SetDrivingMode(3);
            } else if (Level.GetDrivingMode() == 3) {
                steering_tilt.SetActive(true);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(false);
                steering_real.SetActive(false);
                Level.SetDrivingMode(0);
            }
        } else {
            if (Level.GetDrivingMode() == 0) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(false);
                steering_real.SetActive(true);
                Level.SetDrivingMode(3);
            } else if (Level.GetDrivingMode() == 1) {
                steering_tilt.SetActive(true);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(false);
                steering_real.SetActive(false);
                Level.SetDrivingMode(0);
            } else if (Level.GetDrivingMode() == 2) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(true);
                steering_wheel.SetActive(false);
                steering_real.SetActive(false);
                Level.SetDrivingMode(1);
            } else if (Level.GetDrivingMode() == 3) {
                steering_tilt.SetActive(false);
                steering_buttons.SetActive(false);
                steering_wheel.SetActive(true);
                steering_real.SetActive(false);
                Level.SetDrivingMode(2);
            }
        }
    }
    /// <summary>
    /// Any non-zero speed value is treated like 1 and goes back to 0. The call also sets Level's
    /// metrics-manual value to 1 on every change.
    /// </summary>
    public void ChangeMetrics(bool right) {
        if (Level.GetSpeed() == 0) {
            metrics.text = "英里/时";
            Level.SetSpeed(1);
        } else {
            metrics.text = "千米/时";
            Level.SetSpeed(0);
        }
        Level.SetMetricsManual(1);
    }
    /// <summary>
    /// Switches between 0 and 1; any non-zero gear value goes back to 0.
    /// </summary>
    public void ChangeGear(bool right) {
        if (Level.GetGear() == 0) {
            transmission.text = "手动";
            Level.SetGear(1);
        } else {
            transmission.text = "自动";
            Level.SetGear(0);
        }
    }
    /// <summary>
    /// Steps the device range like ChangeSteering, wrapping between 3 and 0. Level's
    /// device-range-manual value is set to 1 afterwards, even when the stored range is outside 0 to
    /// 3 and no branch ran.
    /// </summary>
    public void ChangeGraphics(bool right) {
        if (right) {
            if (Level.GetDeviceRange() == 0) {
                graphics.text = Localization.Get("中级");
                Level.SetDeviceRange(1);
            } else if (Level.GetDeviceRange() == 1) {
                graphics.text = Localization.Get("高级");
                Level.SetDeviceRange(2);
            } else if (Level.GetDeviceRange() == 2) {
                graphics.text = "超级";
                Level.SetDeviceRange(3);
            } else if (Level.GetDeviceRange() == 3) {
                graphics.text = Localization.Get("低级");
                Level.SetDeviceRange(0);
            }
        } else {
            if (Level.GetDeviceRange() == 0) {
                graphics.text = "超级";
                Level.SetDeviceRange(3);
            } else if (Level.GetDeviceRange() == 1) {
                graphics.text = Localization.Get("低级");
                Level.SetDeviceRange(0);
            } else if (Level.GetDeviceRange() == 2) {
                graphics.text = Localization.Get("中级");
                Level.SetDeviceRange(1);
            } else if (Level.GetDeviceRange() == 3) {
                graphics.text = Localization.Get("高级");
                Level.SetDeviceRange(2);
            }
        }
        Level.SetDeviceRangeManual(1);
    }
    /// <summary>
    /// Only 0 and 1 are switched, so any other stored value leaves both the label and the setting
    /// unchanged.
    /// </summary>
    public void ChangePedals(bool right) {
        if (Level.GetSliderPedals() == 0) {
            pedals.text = "开";
            Level.SetSliderPedals(1);
        } else if (Level.GetSliderPedals() == 1) {
            pedals.text = "关";
            Level.SetSliderPedals(0);
        }
    }
}
