// The library's example: creates each lookup class with new, through the component stand-in in
// stubs/, prints a lookup from each, then shows that the licensed recorder class is refused.
using System;
using System.Runtime.InteropServices;
using SCREEN2VIDEOLib;
using Screen2VideoStandIn;

static class Program
{
    static void Main()
    {
        // These names are the only data the lookup classes answer from; each lookup reports a
        // position in its list, so the order given here decides the indexes printed below.
        var component = new Component
        {
            VideoCompressors = { "MJPEG Compressor", "H.264 Encoder" },
            WMVProfiles = { { "Screen Video Medium", "Screen video at 250 Kbps" }, { "Screen Video High", "Screen video at 1 Mbps" } },
            AudioCompressors = { "PCM", "MPEG Layer-3" },
            AudioDevices = { "Line In", "Microphone" },
            InputPins = { new[] { "Line", "CD" }, new[] { "Mic Volume" } },
        };
        // Register has to run before any lookup class is created with new, since each one is
        // created through the class factory registered here for its class.
        component.Register();

        var videoCompressors = new VideoCompressorsClass();
        // "H.264 Encoder" is second in its list, so this prints index 1.
        Console.WriteLine("video compressor 'H.264 Encoder' is index " + videoCompressors.FindVideoCompressor("H.264 Encoder"));
        var wmvProfiles = new WMVProfilesClass();
        Console.WriteLine("WMV profile 1: " + wmvProfiles.FindWMVProfileName(1) + " (" + wmvProfiles.FindWMVProfileDesc(1) + ")");
        var audioCompressors = new AudioCompressorsClass();
        Console.WriteLine("audio compressor 0: " + audioCompressors.FindAudioCompressorName(0));
        var audioDevices = new AudioDevicesClass();
        Console.WriteLine("audio device 'Microphone' is index " + audioDevices.FindDevice("Microphone"));
        var audioInputPins = new AudioInputPinsClass();
        // The input pins answer for the chosen audio device, which starts as the first one, so
        // "CD" is index 1 in { "Line", "CD" }.
        Console.WriteLine("input pin 'CD' is index " + audioInputPins.FindInputPin("CD"));

        try
        {
            // The factory registered for this class returns CLASS_E_NOTLICENSED, so new throws a
            // COMException and the handler prints 80040112.
            new Screen2VideoClass();
            Console.WriteLine("the recorder was created");
        }
        catch (COMException e)
        {
            Console.WriteLine("the recorder was refused: HRESULT 0x" + e.ErrorCode.ToString("X8"));
        }
    }
}
