/*
 * Checks that each lookup class, created with new, answers from the names in StandIn's registered
 * component, and that creating the licensed recorder class fails. Creation goes through the class
 * factories that Component.Register puts in place, so the constructor makes sure that registration
 * has run before any test body does.
 */
using System.Runtime.InteropServices;
using SCREEN2VIDEOLib;
using Xunit;

public class CreationTests
{
    public CreationTests()
    {
        // Reading Registered forces StandIn's static initializer, and so the registration, to run
        // before the first new below. The field is static, so this happens once even though each
        // test gets its own instance.
        Assert.NotNull(StandIn.Registered);
    }

    [Fact]
    public void LookupClassesCreatedWithNewAnswerFromTheComponent()
    {
        var videoCompressors = new VideoCompressorsClass();
        Assert.Equal(1, videoCompressors.FindVideoCompressor("H.264 Encoder"));
        // IndexOf gives -1 for a missing name, and the cast to short keeps it -1.
        Assert.Equal(-1, videoCompressors.FindVideoCompressor("none"));
        Assert.Equal("MJPEG Compressor", videoCompressors.FindVideoCompressorName(0));
        Assert.True(videoCompressors.ShowPropertyPage(1));
        Assert.False(videoCompressors.ShowPropertyPage(2));

        // C# allows new on this interface only because it names its coclass, so this is created
        // through the same registered factory as WMVProfilesClass.
        WMVProfiles wmvProfiles = new WMVProfiles();
        Assert.Equal(1, wmvProfiles.FindWMVProfile("Screen Video High"));
        Assert.Equal(-1, wmvProfiles.FindWMVProfile("none"));
        Assert.Equal("Screen Video High", wmvProfiles.FindWMVProfileName(1));
        // The description comes from StandIn's names, not the longer ones in the example.
        Assert.Equal("1 Mbps", wmvProfiles.FindWMVProfileDesc(1));

        var audioCompressors = new AudioCompressorsClass();
        Assert.Equal(1, audioCompressors.FindAudioCompressor("MPEG Layer-3"));
        Assert.Equal(-1, audioCompressors.FindAudioCompressor("none"));
        Assert.Equal("PCM", audioCompressors.FindAudioCompressorName(0));

        var audioDevices = new AudioDevicesClass();
        Assert.Equal(1, audioDevices.FindDevice("Microphone"));
        Assert.Equal(-1, audioDevices.FindDevice("none"));
        Assert.Equal("Line In", audioDevices.FindDeviceName(0));

        var audioInputPins = new AudioInputPinsClass();
        // The chosen device starts at 0, so these pins are { "Line", "CD" } and "CD" is at 1.
        Assert.Equal(1, audioInputPins.FindInputPin("CD"));
        Assert.Equal(-1, audioInputPins.FindInputPin("none"));
        Assert.Equal("Line", audioInputPins.FindInputPinName(0));
    }

    [Fact]
    public void TheLicensedRecorderIsRefused()
    {
        var refusal = Assert.Throws<COMException>(() => new Screen2VideoClass());
        // The HRESULT that NotLicensedClassFactory returns reaches the COMException unchanged.
        Assert.Equal(unchecked((int)0x80040112), refusal.HResult);
    }
}
