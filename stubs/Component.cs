/*
 * Stand-in for the native screen-recording component, which is Windows-only and licensed: plain
 * lists of names, given by the caller, that answer the five lookup interfaces, and Register, which
 * hands each list to the COM library stand-in (libole32.so) through a class factory for its lookup
 * class. The licensed Screen2VideoClass gets a factory that always refuses.
 */
namespace Screen2VideoStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using SCREEN2VIDEOLib;

    public class Component
    {
        public readonly VideoCompressorList VideoCompressors = new VideoCompressorList();
        public readonly WMVProfileList WMVProfiles = new WMVProfileList();
        public readonly AudioCompressorList AudioCompressors = new AudioCompressorList();
        public readonly AudioDeviceList AudioDevices = new AudioDeviceList();
        public readonly InputPinList InputPins = new InputPinList();

        /// <summary>
        /// Registers each list as what its lookup class creates, and the refusal of the licensed
        /// Screen2VideoClass. Each list is its own COM object, as Mono keeps one wrapper per object.
        /// </summary>
        public void Register()
        {
            RegisterFactory(typeof(VideoCompressorsClass), new ClassFactory(VideoCompressors));
            RegisterFactory(typeof(WMVProfilesClass), new ClassFactory(WMVProfiles));
            RegisterFactory(typeof(AudioCompressorsClass), new ClassFactory(AudioCompressors));
            RegisterFactory(typeof(AudioDevicesClass), new ClassFactory(AudioDevices));
            RegisterFactory(typeof(AudioInputPinsClass), new ClassFactory(InputPins));
            RegisterFactory(typeof(Screen2VideoClass), new NotLicensedClassFactory());
        }

        static void RegisterFactory(Type comClass, IClassFactory factory)
        {
            Guid clsid = comClass.GUID;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, Marshal.GetComInterfaceForObject(factory, typeof(IClassFactory)), CLSCTX_INPROC_SERVER, REGCLS_MULTIPLEUSE, out _));
        }

        const uint CLSCTX_INPROC_SERVER = 1;
        const uint REGCLS_MULTIPLEUSE = 1;

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid rclsid, IntPtr pUnk, uint dwClsContext, uint flags, out uint lpdwRegister);

        /// <summary>The name at an index, or an empty name for an index the list doesn't hold.</summary>
        internal static string NameAt(IList<string> names, short index) => index >= 0 && index < names.Count ? names[index] : "";
    }

    public class VideoCompressorList : List<string>, IVideoCompressors
    {
        public short FindVideoCompressor(string strName) => (short)IndexOf(strName);
        public string FindVideoCompressorName(short index) => Component.NameAt(this, index);
        public bool ShowPropertyPage(short iIndex) => iIndex >= 0 && iIndex < Count;
    }

    /// <summary>Each profile is a name and a description.</summary>
    public class WMVProfileList : List<KeyValuePair<string, string>>, IWMVProfiles
    {
        public void Add(string name, string description) => Add(new KeyValuePair<string, string>(name, description));
        public short FindWMVProfile(string strProfile) => (short)FindIndex(profile => profile.Key == strProfile);
        public string FindWMVProfileDesc(short index) => index >= 0 && index < Count ? this[index].Value : "";
        public string FindWMVProfileName(short index) => index >= 0 && index < Count ? this[index].Key : "";
    }

    public class AudioCompressorList : List<string>, IAudioCompressors
    {
        public short FindAudioCompressor(string strName) => (short)IndexOf(strName);
        public string FindAudioCompressorName(short index) => Component.NameAt(this, index);
    }

    public class AudioDeviceList : List<string>, IAudioDevices
    {
        public short FindDevice(string strDeviceName) => (short)IndexOf(strDeviceName);
        public string FindDeviceName(short index) => Component.NameAt(this, index);
        IEnumerator IAudioDevices.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The input pins of each audio device, in the order of the devices.</summary>
    public class InputPinList : List<string[]>, IAudioInputPins
    {
        /// <summary>The audio device whose input pins are answered.</summary>
        public short ChosenDevice;

        public string[] ChosenPins => ChosenDevice < Count ? this[ChosenDevice] : new string[0];
        public short FindInputPin(string strInputPinName) => (short)Array.IndexOf(ChosenPins, strInputPinName);
        public string FindInputPinName(short index) => Component.NameAt(ChosenPins, index);
        IEnumerator IAudioInputPins.GetEnumerator() => ChosenPins.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ChosenPins.GetEnumerator();
    }

    [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        [PreserveSig]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        [PreserveSig]
        int LockServer(bool fLock);
    }

    /// <summary>Hands out the one object it was given, as the interface asked for.</summary>
    public class ClassFactory : IClassFactory
    {
        readonly object instance;

        public ClassFactory(object instance)
        {
            this.instance = instance;
        }

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(instance);
            try
            {
                return Marshal.QueryInterface(unknown, ref riid, out ppvObject);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public int LockServer(bool fLock) => 0;
    }

    /// <summary>The licensed class: no licence is held here, so creation always fails.</summary>
    public class NotLicensedClassFactory : IClassFactory
    {
        public const int CLASS_E_NOTLICENSED = unchecked((int)0x80040112);

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            ppvObject = IntPtr.Zero;
            return CLASS_E_NOTLICENSED;
        }

        public int LockServer(bool fLock) => 0;
    }
}
