/*
 * Tests UnderwaterCamera by moving a camera across water at y 0 and checking the fog, clear flags,
 * rain, sounds and oxygen bar after each frame. Camera builds its object inactive, so every field
 * is set before the script's Awake and OnEnable run.
 */
using UnityEngine;
using Xunit;

public class UnderwaterCameraTests : Scene {
    static readonly Color Under = new Color(0f, 0.2f, 0.4f, 1f), Over = new Color(0.7f, 0.7f, 0.7f, 1f);

    static UnderwaterCamera Camera(float y) {
        var go = Make("Camera", 0, y, 0, false);
        go.AddComponent<Camera>();
        var uc = go.AddComponent<UnderwaterCamera>();
        uc.waterTrf = Make("WaterProDaytime").transform;
        uc.rainPtcl = Make("Rain");
        uc.rainSnd = Make("RainSound");
        uc.underWaterSnd = Make("UnderwaterSound", 0, 0, 0, false);
        uc.barOxygenObjects = new[] { Make("OxygenBar", 0, 0, 0, false) };
        uc.fogColorUnder = Under;
        uc.fogColorOver = Over;
        go.SetActive(true);
        return uc;
    }

    static void Check(UnderwaterCamera uc, bool under) {
        Assert.Equal(under ? Under : Over, RenderSettings.fogColor);
        Assert.Equal(under ? 0.05f : 0.005f, RenderSettings.fogDensity);
        Assert.Equal(under ? CameraClearFlags.Color : CameraClearFlags.Nothing, uc.GetComponent<Camera>().clearFlags);
        Assert.Equal(!under, uc.rainPtcl.activeSelf);
        Assert.Equal(!under, uc.rainSnd.activeSelf);
        Assert.Equal(under, uc.underWaterSnd.activeSelf);
        Assert.Equal(under, uc.barOxygenObjects[0].activeSelf);
    }

    [Fact]
    public void SwitchesEffectsWhenCrossingTheWater() {
        var uc = Camera(5);
        // The camera moves to -1 before the first frame, so the first Update already sees it under
        // the water.
        uc.transform.position = new Vector3(0, -1, 0);
        Frames(1, 0.1f);
        Check(uc, true);
        uc.transform.position = new Vector3(0, 1, 0);
        Frames(1, 0.1f);
        Check(uc, false);
    }

    [Fact]
    public void TheLevelCountsAsUnderAndEachCrossingSwitchesOnce() {
        var uc = Camera(0);
        Frames(1, 0.1f);
        Assert.True(uc.barOxygenObjects[0].activeSelf);
        // At y 0 the camera already counts as under. The bar is then turned off by hand, and the
        // next frame, with no crossing, should leave it off, because effects change only when the
        // camera changes side.
        uc.barOxygenObjects[0].SetActive(false);
        Frames(1, 0.1f);
        Assert.False(uc.barOxygenObjects[0].activeSelf);
    }
}
