using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests {
    static string Text(LoadingVideoAdsProcess ads) {
        return ads.loading_result.GetComponent<Text>().text;
    }

    static bool[] Lit(SemaforPart semafor) {
        return new[] { semafor.greens[0].gameObject.activeSelf, semafor.yellows[0].gameObject.activeSelf, semafor.reds[0].gameObject.activeSelf };
    }

    [Fact]
    public void LoadingOverlayShowsFailureThenHides() {
        Start.Load();
        var ads = LoadingVideoAdsProcess.Instance;
        // The instance outlives each test: earlier tests' one-second timers run out first.
        Engine.Run(1.1f);
        ads.ResetLoadingHint();
        Assert.Equal("The Video is Loading... \n Please Wait !", Text(ads));
        // The test expects the overlay to hide about one second later: still shown after 0.9 s,
        // gone after a further 0.2 s.
        ads.ProcessLoadingResult(true);
        Assert.Equal("Video Loading Fail !!", Text(ads));
        Assert.True(ads.loading_ads.activeSelf);
        Engine.Run(0.9f);
        Assert.True(ads.loading_ads.activeSelf);
        Engine.Run(0.2f);
        Assert.False(ads.loading_ads.activeSelf);
        ads.loading_ads.SetActive(true);
        // DisableLoadingResult hides the overlay at once, without waiting for the timer.
        ads.DisableLoadingResult();
        Assert.False(ads.loading_ads.activeSelf);
    }

    [Fact]
    public void LoadingOverlayIsMadeOnceAndKeepsTextOnSuccess() {
        Start.Load();
        var ads = LoadingVideoAdsProcess.Instance;
        Assert.Equal("LoadingVideoAds(Clone)", ads.gameObject.name);
        // With the second argument true the failure text differs; a later call with false must
        // leave it unchanged.
        ads.ProcessLoadingResult(true, true);
        Assert.Equal("视频加载失败!!", Text(ads));
        ads.ProcessLoadingResult(false);
        Assert.Equal("视频加载失败!!", Text(ads));
        Start.Load();
        // LoadLevel removes only objects in Engine.kept's complement, so the same instance still
        // in the scene shows it was kept and not made again.
        Assert.Same(ads, LoadingVideoAdsProcess.Instance);
        Assert.Contains(ads.gameObject, Engine.scene);
    }

    [Fact]
    public void BannerIsAskedForTwoSecondsAfterStart() {
        var sdk = Start.Load().sdk;
        // Start.Load has already run one frame; the banner must come after 1.9 s but by 2.1 s.
        Engine.Run(1.9f);
        Assert.False(sdk.bannerBottomShown);
        Engine.Run(0.2f);
        Assert.True(sdk.bannerBottomShown);
    }

    [Fact]
    public void TrafficLightLightsOneGroup() {
        var semafor = Start.Load().semafor;
        semafor.SetRed();
        Assert.Equal(new[] { false, false, true }, Lit(semafor));
        Assert.Equal("semaforOff", semafor.tag);
        Assert.False(semafor.isOn);
        semafor.SetGreen();
        Assert.Equal(new[] { true, false, false }, Lit(semafor));
        Assert.Equal("semaforOn", semafor.tag);
        Assert.True(semafor.isOn);
    }

    [Fact]
    public void YellowCountsAsOn() {
        var semafor = Start.Load().semafor;
        semafor.SetRed();
        // Yellow lights only its own group and sets the same on tag and isOn as green.
        semafor.SetYellow();
        Assert.Equal(new[] { false, true, false }, Lit(semafor));
        Assert.Equal("semaforOn", semafor.tag);
        Assert.True(semafor.isOn);
    }

    [Fact]
    public void OneWayClearsTheNoEntryTag() {
        var sensUnic = Start.Load().sensUnic;
        sensUnic.DisableIntersiz();
        Assert.Equal("Untagged", sensUnic.interzis_to_disable.tag);
        sensUnic.interzis_to_disable = null;
        // With the target gone, the call must not throw.
        sensUnic.DisableIntersiz();
    }

    [Fact]
    public void ClickOnTheFifthButtonLoadsScene5() {
        Start.Load();
        // The point is x = 250 + 300 × 4.5 / 11 ≈ 372.7, the middle of the fifth of eleven columns
        // if the grid spans 300 pixels from x 250, and y = 565.
        Engine.Click(400 - 150 + 300 * 4.5f / 11, 600 * 0.9f + 25);
        Engine.Frame();
        Assert.Equal("Scene5", Application.loadedLevelName);
    }

    [Fact]
    public void NoClickOrAClickBesideTheGridLoadsNothing() {
        Start.Load();
        Engine.Frame();
        // x 240 is left of that span and y 600 is lower still, so the test expects both clicks,
        // and the frame with none, to keep the level unchanged.
        Engine.Click(400 - 160, 600 * 0.9f + 25);
        Engine.Frame();
        Engine.Click(400, 600 * 0.9f + 60);
        Engine.Frame();
        // Test is the level name that Start.Load loads.
        Assert.Equal("Test", Application.loadedLevelName);
    }
}
