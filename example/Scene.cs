/*
 * Builds the scene in code: each Make call creates a GameObject, which registers itself in
 * Engine.scene, and adds one component. Then the fields that the game's scripts read are wired to
 * further such objects. Nothing runs here: Awake and Start wait for the first Engine.Frame, so all
 * references are in place before any script runs. The public fields give the example and the tests
 * direct handles on the main components.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's scenes and prefabs would hold, built with the real classes.
/// </summary>
public class Scene {
    public Options options;
    public MusicPlayer music;
    public CytarenSdk sdk;
    public SemaforPart semafor;
    public SensUnic sensUnic;

    public Scene() {
        options = Make<Options>("Options");
        // OptionsTests treat these four, in this order, as steering modes 0 to 3.
        options.steering_tilt = new GameObject("steering_tilt");
        options.steering_buttons = new GameObject("steering_buttons");
        options.steering_wheel = new GameObject("steering_wheel");
        options.steering_real = new GameObject("steering_real");
        options.metrics = Make<UILabel>("metrics");
        options.transmission = Make<UILabel>("transmission");
        options.graphics = Make<UILabel>("graphics");
        options.pedals = Make<UILabel>("pedals");
        options.sensitivity_slider = Make<UISlider>("sensitivity_slider");

        music = Make<MusicPlayer>("MusicPlayer");
        music.song_name = Make<UILabel>("song_name");
        // The AudioSource sits on the MusicPlayer's own object, so Print shows the playing state
        // on that line.
        music.audiosource_player = music.gameObject.AddComponent<AudioSource>();

        sdk = Make<CytarenSdk>("CytarenSdk");
        // This object serves as the prefab; SceneTests expect LoadingVideoAdsProcess.Instance to
        // be a copy named LoadingVideoAds(Clone), while this original also stays in the scene.
        sdk.loadingAdPref = Make<LoadingVideoAdsProcess>("LoadingVideoAds");
        sdk.loadingAdPref.loading_result = Make<Text>("loading_result").gameObject;
        sdk.loadingAdPref.loading_ads = new GameObject("loading_ads");
        // Starting inactive keeps the overlay out of Print until something shows it.
        sdk.loadingAdPref.loading_ads.SetActive(false);
        Make<ShowBanner>("ShowBanner");

        semafor = Make<SemaforPart>("Semafor");
        semafor.gameObject.AddComponent<BoxCollider>();
        semafor.greens = new[] { Make<VehicleLight>("green") };
        semafor.yellows = new[] { Make<VehicleLight>("yellow") };
        semafor.reds = new[] { Make<VehicleLight>("red") };

        sensUnic = Make<SensUnic>("SensUnic");
        sensUnic.interzis_to_disable = Make<BoxCollider>("interzis");
        // Component.tag writes the GameObject's tag; SceneTests expect DisableIntersiz to reset it
        // to Untagged.
        sensUnic.interzis_to_disable.tag = "interzis";

        Make<VPSceneSelect>("VPSceneSelect");
    }

    static T Make<T>(string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }
}
