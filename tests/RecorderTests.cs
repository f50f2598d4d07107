using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SCREEN2VIDEOLib;
using Screen2VideoStandIn;
using Xunit;

/// <summary>
/// The recorder's jobs begin behind the licence: the stand-in recorder is wrapped as a
/// Screen2VideoClass, never created through it.
/// </summary>
public class RecorderTests
{
    /// <summary>
    /// WithNames builds a component that is never registered, so a test that changes the chosen
    /// input device leaves the lookup classes in CreationTests untouched.
    /// </summary>
    readonly Recorder recorder = new Recorder(StandIn.WithNames()) { PlaybackDevices = { "Speakers", "Headphones" } };
    readonly Screen2VideoClass screen2Video;

    public RecorderTests()
    {
        // GetIUnknownForObject exposes the recorder as a COM object, and GetTypedObjectForIUnknown
        // wraps it as a Screen2VideoClass. This gets past the licensing factory, which would
        // refuse new.
        screen2Video = (Screen2VideoClass)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(recorder), typeof(Screen2VideoClass));
    }

    [Fact]
    public void Recording()
    {
        screen2Video.InitControlWithNoUI();
        Assert.True(recorder.WithoutUI);
        Assert.True(screen2Video.CaptureArea(50, 0, 50, 100));
        // 60 + 50 = 110 exceeds 100, so the call fails and Area keeps the values set just before.
        Assert.False(screen2Video.CaptureArea(60, 0, 50, 100));
        Assert.Equal(new short[] { 50, 0, 50, 100 }, recorder.Area);
        Assert.Equal(Screen.PrimaryScreen.Bounds.Width, screen2Video.ScreenWidth());
        Assert.Equal(Screen.PrimaryScreen.Bounds.Height, screen2Video.ScreenHeight());

        Assert.True(screen2Video.Start());
        // A second Start while already recording returns false.
        Assert.False(screen2Video.Start());
        // Pause copies Recording into Paused, so it only pauses because Start has just succeeded.
        screen2Video.Pause();
        Assert.True(recorder.Paused);
        screen2Video.Resume();
        Assert.False(recorder.Paused);
        screen2Video.Stop();
        Assert.False(recorder.Recording);

        Assert.True(screen2Video.StartRTMP());
        Assert.True(recorder.Streaming);
        screen2Video.StopRTMP();
        Assert.False(recorder.Streaming);
        screen2Video.AboutBox();
        Assert.True(recorder.AboutBoxShown);
        Assert.Equal(0, screen2Video.MP4DetectGPU());
    }

    [Fact]
    public void Overlays()
    {
        // OLE colours keep red in the low byte, so red becomes 0x000000FF, the value checked
        // below.
        uint red = (uint)ColorTranslator.ToOle(Color.Red);
        screen2Video.DrawText(2, 10, 20, "Recording");
        screen2Video.TextSetFontSize(2, 18);
        screen2Video.TextSetColor(2, red);
        screen2Video.TextSetFontName(2, "Arial");
        screen2Video.TextSetFontStyle(2, 1);
        screen2Video.TextSetStyle(2, 3);
        screen2Video.TextSetOutlineBackColor(2, 0x00FFFFFF);
        screen2Video.TextSetOutlineBorderColor(2, 0x00808080);
        screen2Video.TextSetHashBrushValue(2, 5, 0x00FF0000, 0x0000FF00);
        screen2Video.TextSetTextureImage(2, "texture.bmp");
        screen2Video.ShowText(2, true);
        // Every setter went to overlay 2 and reused the overlay that DrawText created, so exactly
        // one overlay exists.
        Recorder.TextOverlay text = Assert.Single(recorder.Texts.Values);
        Assert.Equal(new object[] { (short)10, (short)20, "Recording", (short)18, 0x000000FFu, "Arial", (short)1, (short)3, 0x00FFFFFFu, 0x00808080u, (short)5, 0x00FF0000u, 0x0000FF00u, "texture.bmp", true },
            new object[] { text.X, text.Y, text.Text, text.FontSize, text.Color, text.FontName, text.FontStyle, text.Style, text.OutlineBackColor, text.OutlineBorderColor, text.HatchStyle, text.HatchForeColor, text.HatchBackColor, text.TextureImage, text.Shown });
        Assert.Same(text, recorder.Texts[2]);

        screen2Video.DrawDateTime(5, 6, 2);
        screen2Video.DateSetColor(red);
        screen2Video.DateSetFontName("Courier");
        screen2Video.DateSetFontSize(12);
        screen2Video.DateSetFontStyle(2);
        screen2Video.ShowDateTime(true);
        Recorder.DateOverlay date = recorder.Date;
        Assert.Equal(new object[] { (short)5, (short)6, (short)2, 0x000000FFu, "Courier", (short)12, (short)2, true },
            new object[] { date.X, date.Y, date.Format, date.Color, date.FontName, date.FontSize, date.FontStyle, date.Shown });

        screen2Video.DrawImage(1, 30, 40, "logo.png", red, 128);
        screen2Video.ShowImage(1, true);
        Recorder.ImageOverlay image = recorder.Images[1];
        Assert.Equal(new object[] { (short)30, (short)40, "logo.png", 0x000000FFu, (short)128, true },
            new object[] { image.X, image.Y, image.Path, image.TransparentColor, image.Alpha, image.Shown });
    }

    [Fact]
    public void DevicesAndCodecs()
    {
        Assert.Equal(2, screen2Video.GetAudioDeviceCount());
        Assert.Equal("Microphone", screen2Video.GetAudioDeviceName(1));
        // Before any refresh the chosen device is 0, so pin 0 is "Line".
        Assert.Equal("Line", screen2Video.GetAudioInputPinName(0));
        Assert.True(screen2Video.RefreshAudioInputPin(1));
        Assert.Equal(1, screen2Video.GetAudioInputPinCount());
        Assert.Equal("Mic Volume", screen2Video.GetAudioInputPinName(0));
        // Only devices 0 and 1 exist, so 2 is refused and device 1 stays chosen until the next
        // line picks device 0, whose two pins are counted after it.
        Assert.False(screen2Video.RefreshAudioInputPin(2));
        screen2Video.RefreshAudioDevice(0);
        Assert.Equal(2, screen2Video.GetAudioInputPinCount());
        Assert.Equal(2, screen2Video.GetPlaybackDeviceCount());
        Assert.Equal("Headphones", screen2Video.GetPlaybackDeviceName(1));
        Assert.Equal(2, screen2Video.GetVideoCompressorCount());
        Assert.Equal("H.264 Encoder", screen2Video.GetVideoCompressorName(1));
        Assert.True(screen2Video.GetVideoCompressorPropertyPage(0));
        // -1 fails the lower bound in ShowPropertyPage.
        Assert.False(screen2Video.GetVideoCompressorPropertyPage(-1));
        Assert.Equal(2, screen2Video.GetAudioCompressorCount());
        Assert.Equal("MPEG Layer-3", screen2Video.GetAudioCompressorName(1));
        Assert.Equal(2, screen2Video.GetWMVProfileCount());
        Assert.Equal("Screen Video Medium", screen2Video.GetWMVProfileName(0));
        Assert.Equal("250 Kbps", screen2Video.GetWMVProfileDesc(0));
    }

    [Fact]
    public void DeviceChangeReachesEachSubscriptionThroughTheEventProvider()
    {
        // The attribute names the provider class that turns += and -= on the event into Advise and
        // Unadvise on the recorder's connection point.
        var eventInterface = typeof(_DScreen2VideoEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        var events = (_DScreen2VideoEvents_Event)Activator.CreateInstance(eventInterface.EventProvider, screen2Video);
        int calls = 0;
        _DScreen2VideoEvents_DeviceChangeEventHandler handler = () => calls++;

        events.DeviceChange += handler;
        // Each += advises a sink of its own, so adding the same handler twice gives two
        // subscriptions and two calls.
        events.DeviceChange += handler;
        recorder.DevicesChanged();
        Assert.Equal(2, calls);

        events.DeviceChange -= handler;
        // Removing a delegate that was never added matches no subscription, so one subscription
        // remains and the next change adds just one call, giving 3.
        events.DeviceChange -= () => { };
        recorder.DevicesChanged();
        Assert.Equal(3, calls);
    }
}
