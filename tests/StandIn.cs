/*
 * Supplies the names that every test expects and registers one component with those names, once
 * for the whole test run.
 */
using Screen2VideoStandIn;

/// <summary>The component stand-in with the tests' names; Registered is what the lookup classes create.</summary>
static class StandIn
{
    /// <summary>
    /// A static initializer runs once, so the process-wide class factories are registered a single
    /// time, however many test classes read this field.
    /// </summary>
    public static readonly Component Registered = Register(WithNames());

    /// <summary>
    /// Each call builds new lists, so the recorder tests can change them without touching the
    /// registered component.
    /// </summary>
    public static Component WithNames() => new Component
    {
        VideoCompressors = { "MJPEG Compressor", "H.264 Encoder" },
        WMVProfiles = { { "Screen Video Medium", "250 Kbps" }, { "Screen Video High", "1 Mbps" } },
        AudioCompressors = { "PCM", "MPEG Layer-3" },
        AudioDevices = { "Line In", "Microphone" },
        InputPins = { new[] { "Line", "CD" }, new[] { "Mic Volume" } },
    };

    static Component Register(Component component)
    {
        component.Register();
        return component;
    }
}
