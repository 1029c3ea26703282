/*
 * UI tests drive behaviours frame by frame and check what they change: a shaken transform, faded
 * alpha, raised events, an FPS label, fog during rendering and a saved screenshot. Frame lengths
 * are picked so that each expected value falls on a frame boundary.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class UiTests : SceneTest
{
    private class FogProbe : MonoBehaviour
    {
        /// <summary>
        /// The field starts true, so reading false later shows that OnPreRender ran while fog was
        /// off.
        /// </summary>
        public bool m_fogWhileRendering = true;

        private void OnPreRender()
        {
            m_fogWhileRendering = RenderSettings.fog;
        }
    }

    [Fact]
    public void CamShakeMovesTargetThenRestoresItAndFinishes()
    {
        Transform target = new GameObject("camera").transform;
        target.position = new Vector3(1f, 2f, 3f);
        CamShake shake = Add<CamShake>();
        object finished = null;
        shake.ShakeFinished += (sender, data) => finished = data;
        shake.Shake(target, 0.5f, 2f, "shaken");
        Host.RunFrame(0.25f, false);

        // After 0.25 s the target is displaced but stays within one unit of its start in x.
        Assert.NotEqual(new Vector3(1f, 2f, 3f), target.position);
        Assert.InRange(target.position.x, 0f, 2f);
        Host.RunFrame(0.25f, false);
        // By 0.5 s the start position is restored exactly, yet the finished event comes only on
        // the next frame, carrying the data passed to Shake.
        Assert.Equal(new Vector3(1f, 2f, 3f), target.position);
        Assert.Null(finished);
        Host.RunFrame(0.25f, false);
        Assert.Equal("shaken", finished);
    }

    [Fact]
    public void CurtainsFadeInThenOutThenFinish()
    {
        Curtains curtains = Add<Curtains>();
        curtains.m_texture = Add<UITexture>();
        object finished = null;
        curtains.BlinkFinished += (sender, data) => finished = data;
        curtains.Blink(Color.black, 0.5f, 1f, 7);
        List<float> alphas = new List<float>();
        for (int i = 0; i < 5; ++i)
        {
            Host.RunFrame(0.25f, false);
            alphas.Add(curtains.m_texture.alpha);
        }

        Assert.Equal(Color.black, curtains.m_texture.color);
        // Alpha rises 0.5 per 0.25 s frame to 1, then falls 0.25 per frame; it reaches 0 and the
        // event brings back 7 only after two more frames.
        Assert.Equal(new float[] { 0.5f, 1f, 0.75f, 0.5f, 0.25f }, alphas);
        Assert.Null(finished);
        Host.RunFrame(0.25f, false);
        Host.RunFrame(0.25f, false);
        Assert.Equal(0f, curtains.m_texture.alpha);
        Assert.Equal(7, finished);
    }

    [Fact]
    public void ButtonRaisesPressedReleasedAndClicked()
    {
        ButtonBehavior button = Add<ButtonBehavior>();
        // Clicking before any handler is attached must do nothing and must not throw.
        button.OnClick();
        string raised = "";
        button.Pressed += (sender, args) => raised += "pressed ";
        button.Released += (sender, args) => raised += "released ";
        button.Clicked += (sender, args) => raised += "clicked";
        button.OnPress(true);
        button.OnPress(false);
        button.OnClick();

        Assert.Equal("pressed released clicked", raised);
    }

    [Fact]
    public void FpsLabelPanelAlphaAndFogFollowTheirBehaviours()
    {
        FPSCounter counter = Add<FPSCounter>();
        UILabel label = counter.gameObject.AddComponent<UILabel>();
        AlphaAnimProxy proxy = Add<AlphaAnimProxy>();
        UIPanel panel = proxy.gameObject.AddComponent<UIPanel>();
        proxy.m_alpha = 0.3f;
        GameObject camera = new GameObject("camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<DisableFog>();
        FogProbe probe = camera.AddComponent<FogProbe>();
        RenderSettings.fog = true;
        for (int i = 0; i < 3; ++i)
        {
            Host.RunFrame(0.125f, false);
        }

        // Three frames of 0.125 s leave the label unset; the fourth brings the total to 0.5 s, and
        // 4 frames / 0.5 s gives "8 FPS".
        Assert.Null(label.text);
        Host.RunFrame(0.125f, false);
        Assert.Equal("8 FPS", label.text);
        Assert.Equal(0.3f, panel.alpha);
        Assert.False(probe.m_fogWhileRendering);
        // Fog is off only while this camera renders, and the global setting is true again
        // afterwards.
        Assert.True(RenderSettings.fog);
    }

    [Fact]
    public void ScreenshotClickSavesOne256SquarePng()
    {
        AnimalScreenshot screenshot = Add<Camera>().gameObject.AddComponent<AnimalScreenshot>();
        screenshot.m_renderTexture = new RenderTexture(256, 256, 24);
        Host.RunFrame(0.1f, false);
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.png"));
        // The click frame alone saves nothing that is checked; the PNG is present only after the
        // frame that follows it.
        Host.RunFrame(0.1f, true);
        Host.RunFrame(0.1f, false);

        byte[] png = File.ReadAllBytes(Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png")));
        // In a PNG, bytes 16 to 23 are the big-endian width and height from the IHDR chunk, and
        // 256 is 0x00000100.
        Assert.Equal(new byte[] { 0, 0, 1, 0, 0, 0, 1, 0 }, png[16..24]);
        Assert.Equal(1f, screenshot.camera.aspect);
    }
}
