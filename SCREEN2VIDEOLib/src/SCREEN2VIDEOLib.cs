/*
 * Declares managed wrappers that let .NET code create and call three COM classes: one ActiveX
 * control with many members, and two small lookup objects. Each class is marked ComImport, so
 * `new` asks COM to create the coclass registered under its Guid. Each extern method has no
 * managed body; the runtime forwards the call to the COM object. The control's members drive
 * capture, draw overlays, list devices and codecs by index, and raise one event. The other two
 * classes convert between names and indexes for video compressors and WMV profiles. No field is
 * declared, so every value lives in the COM objects.
 */
namespace SCREEN2VIDEOLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The type library flags mark the coclass as creatable, licensed and a control, so creating it
    /// can require a valid COM license. The ComSourceInterfaces string lists event interfaces
    /// separated by nulls and ends with a double null; it names one interface here, and that
    /// interface carries the DeviceChange event.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), Guid("C1E943ED-5A44-4688-944C-9B7C3C82513B"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SCREEN2VIDEOLib._DScreen2VideoEvents\0\0")]
    public class Screen2VideoClass : _DScreen2Video, Screen2Video, _DScreen2VideoEvents_Event
    {
        /// <summary>
        /// PreserveSig stops the HRESULT-to-exception conversion, so Start returns its bool
        /// directly and a false result is the only failure signal shown. DispId fixes the dispatch
        /// number that late-bound callers use for each member; changing one breaks the binding for
        /// those callers.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern bool Start();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x40)]
        public virtual extern void Stop();
        /// <summary>
        /// ScreenWidth and ScreenHeight return short, so any value the control reports must fit in
        /// 16 signed bits.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x41)]
        public virtual extern short ScreenWidth();
        [PreserveSig, DispId(0x42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short ScreenHeight();
        /// <summary>
        /// Takes an audio device index as a short and reports success as a bool, not through an
        /// exception.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        public virtual extern bool RefreshAudioInputPin([In] short iAudioDeviceIndex);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44)]
        public virtual extern void Pause();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x45)]
        public virtual extern void Resume();
        /// <summary>
        /// The four shorts go to the control unchanged; any range check on them happens inside the
        /// COM object, not here.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        public virtual extern bool CaptureArea([In] short iPercentLeft, [In] short iPercentTop, [In] short iPercentWidth, [In] short iPercentHeight);
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller has no result here to tell whether
        /// the call worked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x47)]
        public virtual extern void InitControlWithNoUI();
        /// <summary>
        /// DrawText and the TextSet calls below all take the same leading short index, so one index
        /// selects the same text item across these calls. Strings are marshalled as BSTR.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x48)]
        public virtual extern void DrawText([In] short iIndex, [In] short iX, [In] short iY, [In, MarshalAs(UnmanagedType.BStr)] string strText);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)]
        public virtual extern void TextSetFontSize([In] short iIndex, [In] short iFontSize);
        /// <summary>
        /// OLE_COLOR values cross as an unsigned 32-bit integer. ComAliasName only records the type
        /// library alias and does not convert the value.
        /// </summary>
        [PreserveSig, DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetColor([In] short iIndex, [ComAliasName("stdole.OLE_COLOR"), In] uint clrColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b), PreserveSig]
        public virtual extern void TextSetFontName([In] short iIndex, [In, MarshalAs(UnmanagedType.BStr)] string strFontName);
        [DispId(0x4c), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetFontStyle([In] short iIndex, [In] short iFontStyle);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4d)]
        public virtual extern void TextSetStyle([In] short iIndex, [In] short iTextStyle);
        [PreserveSig, DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawDateTime([In] short iX, [In] short iY, [In] short iDateFormat);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4f)]
        public virtual extern void DateSetColor([In, ComAliasName("stdole.OLE_COLOR")] uint clrColor);
        [PreserveSig, DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DateSetFontName([In, MarshalAs(UnmanagedType.BStr)] string strFontName);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x51)]
        public virtual extern void DateSetFontSize([In] short iFontSize);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x52)]
        public virtual extern void DateSetFontStyle([In] short iFontStyle);
        /// <summary>
        /// Passes an image path as a BSTR, one OLE_COLOR as a transparent colour, and a short alpha
        /// value, all unchanged; the same index is later given to ShowImage.
        /// </summary>
        [DispId(0x53), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawImage([In] short iIndex, [In] short iX, [In] short iY, [In, MarshalAs(UnmanagedType.BStr)] string strImagePath, [In, ComAliasName("stdole.OLE_COLOR")] uint clrTranColor, [In] short iAlphaValue);
        /// <summary>
        /// Shows or hides the image at the given index, using a bool flag instead of drawing the
        /// image again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x54)]
        public virtual extern void ShowImage([In] short iIndex, [In] bool bShow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x55)]
        public virtual extern void ShowDateTime([In] bool bShow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56), PreserveSig]
        public virtual extern void ShowText([In] short iIndex, [In] bool bShow);
        [DispId(0x57), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetOutlineBackColor([In] short iIndex, [ComAliasName("stdole.OLE_COLOR"), In] uint clrBack);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58), PreserveSig]
        public virtual extern void TextSetOutlineBorderColor([In] short iIndex, [ComAliasName("stdole.OLE_COLOR"), In] uint clrBorder);
        /// <summary>
        /// Takes a hatch style plus foreground and background OLE_COLORs for the text at the index;
        /// like the other setters it returns nothing.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        public virtual extern void TextSetHashBrushValue([In] short iIndex, [In] short iHatchStyle, [ComAliasName("stdole.OLE_COLOR"), In] uint clrForeColor, [ComAliasName("stdole.OLE_COLOR"), In] uint clrBackColor);
        [DispId(90), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetTextureImage([In] short iIndex, [In, MarshalAs(UnmanagedType.BStr)] string strImage);
        /// <summary>
        /// Width and height are passed by reference, so the COM side can write the frame size back
        /// into the caller's variables. The return value is marshalled as a VARIANT and arrives as
        /// an object, so the caller must cast it.
        /// </summary>
        [DispId(0x5b), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetGrabberRGB(ref int iWidth, ref int iHeight);
        /// <summary>
        /// Each Get…Count method here returns a short and has a matching Get…Name method that takes
        /// a short index. A caller can list entries by looping from zero up to the count.
        /// </summary>
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern short GetAudioDeviceCount();
        /// <summary>
        /// The returned BSTR becomes a managed string; the runtime frees the native copy after
        /// marshalling.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioDeviceName([In] short iIndex);
        [PreserveSig, DispId(0x5e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetAudioInputPinCount();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5f)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioInputPinName([In] short iIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60), PreserveSig]
        public virtual extern short GetVideoCompressorCount();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x61)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoCompressorName([In] short iIndex);
        [PreserveSig, DispId(0x62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetVideoCompressorPropertyPage([In] short iIndex);
        [DispId(0x63), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetAudioCompressorCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(100)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioCompressorName([In] short iIndex);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern short GetWMVProfileCount();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileName([In] short iIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67), PreserveSig][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileDesc([In] short iIndex);
        /// <summary>
        /// StartRTMP reports success as a bool and StopRTMP returns nothing, the same pattern as
        /// Start and Stop.
        /// </summary>
        [DispId(0x68), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool StartRTMP();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x69)]
        public virtual extern void StopRTMP();
        /// <summary>
        /// Unlike RefreshAudioInputPin, this call returns nothing, so the caller gets no success
        /// flag.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        public virtual extern void RefreshAudioDevice([In] short iAudioDeviceIndex);
        /// <summary>
        /// AboutBox has a negative dispatch id, unlike the positive ids on every other member here.
        /// </summary>
        [DispId(-552), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern short GetPlaybackDeviceCount();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPlaybackDeviceName([In] short iIndex);
        /// <summary>
        /// Returns a short; nothing in this declaration says what its values mean.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        public virtual extern short MP4DetectGPU();
        /// <summary>
        /// Handlers added to this event are hooked to the control's event source interface through
        /// COM connection points, so the control can call back into managed code.
        /// </summary>
        public virtual extern event _DScreen2VideoEvents_DeviceChangeEventHandler DeviceChange;
    }

    /// <summary>
    /// Flagged only as creatable, without the licensed or control flags that the recorder class
    /// has, so it can be created as a plain COM object.
    /// </summary>
    [ComImport, Guid("5A91308C-0AD5-48B2-8B8E-8E37911E0EA7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VideoCompressorsClass : IVideoCompressors, VideoCompressors
    {
        /// <summary>
        /// Maps a compressor name to a short index, and FindVideoCompressorName maps an index back
        /// to a name. ShowPropertyPage takes the same kind of index and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), PreserveSig]
        public virtual extern short FindVideoCompressor([In, MarshalAs(UnmanagedType.BStr)] string strName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoCompressorName([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(4)]
        public virtual extern bool ShowPropertyPage([In] short iIndex);
    }

    /// <summary>
    /// Creatable COM object that maps between WMV profile strings and short indexes, declared in
    /// the same way as the compressor class.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B1AD1EA4-EC1B-4936-8E13-4C6DE4EB5482")]
    public class WMVProfilesClass : IWMVProfiles, WMVProfiles
    {
        /// <summary>
        /// Turns a profile string into a short index. That index can then be passed to
        /// FindWMVProfileDesc and FindWMVProfileName.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern short FindWMVProfile([In, MarshalAs(UnmanagedType.BStr)] string strProfile);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileDesc([In] short index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileName([In] short index);
    }
}
