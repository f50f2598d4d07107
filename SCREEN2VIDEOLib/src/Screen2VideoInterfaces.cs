/*
 * Declares the managed view of a COM screen capture control: a dispatch interface of methods for
 * capture, text, date and image overlays, and device and codec listing; an outgoing dispatch
 * interface with a single DeviceChange notification; and the glue that turns that notification
 * into a .NET event. Every call on these interfaces goes through IDispatch::Invoke with the
 * member's DispId, so the DispId values pick what the control runs, not the method names or their
 * order. The Screen2Video interface joins the method interface with the event interface.
 * Subscriptions to its DeviceChange event are routed to _DScreen2VideoEvents_EventProvider, which
 * holds the connection point and the sink helpers that its Finalize unadvises under a lock.
 */
namespace SCREEN2VIDEOLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The Screen2Video interface below declares this same IID, so a cast to either interface asks
    /// the control for this one dispatch interface. InterfaceIsIDispatch means no vtable layout is
    /// assumed and each member is late-bound by its DispId.
    /// </summary>
    [Guid("F3D1AE81-4CFD-4BD4-9E08-53745AD6F97B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DScreen2Video
    {
        
        /// <summary>
        /// The bool result comes back through IDispatch as a VARIANT_BOOL and is converted to a
        /// managed bool. The interface imposes no order among Start, Pause, Resume and Stop, so any
        /// sequencing rule is enforced, if at all, inside the control.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Start();
        
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();
        
        /// <summary>
        /// The width and height come back as signed 16-bit shorts, so no value above 32767 can be
        /// reported through these two calls.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short ScreenWidth();
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short ScreenHeight();
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool RefreshAudioInputPin(short iAudioDeviceIndex);
        
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Pause();
        
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Resume();
        
        /// <summary>
        /// All four arguments are 16-bit shorts, so each must fit in -32768 to 32767 before
        /// marshaling. Which values the control accepts, and what it does with others, is decided
        /// inside the control.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CaptureArea(short iPercentLeft, short iPercentTop, short iPercentWidth, short iPercentHeight);
        
        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitControlWithNoUI();
        
        /// <summary>
        /// The string is marshaled as a BSTR for the duration of the call. The iIndex argument is
        /// shared with the TextSet* methods and ShowText, which is how later calls address the same
        /// text entry.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawText(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strText);
        
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetFontSize(short iIndex, short iFontSize);
        
        /// <summary>
        /// OLE_COLOR is carried as a uint in 0x00BBGGRR order, with red in the low byte. For
        /// example, pure red is 0x000000FF, not 0x00FF0000, which is why a System.Drawing.Color's
        /// ToArgb value cannot be passed unchanged.
        /// </summary>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrColor);
        
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetFontName(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strFontName);
        
        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetFontStyle(short iIndex, short iFontStyle);
        
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetStyle(short iIndex, short iTextStyle);
        
        /// <summary>
        /// DrawDateTime and the Date* setters take no index argument, unlike the text and image
        /// methods, so they address a single date/time setting rather than numbered entries.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawDateTime(short iX, short iY, short iDateFormat);
        
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DateSetColor([ComAliasName("stdole.OLE_COLOR")] uint clrColor);
        
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DateSetFontName([MarshalAs(UnmanagedType.BStr)] string strFontName);
        
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DateSetFontSize(short iFontSize);
        
        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DateSetFontStyle(short iFontStyle);
        
        /// <summary>
        /// Takes the image as a file path string, plus an OLE_COLOR in the same 0x00BBGGRR layout
        /// as the text colors and a short alpha argument.
        /// </summary>
        [DispId(83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawImage(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strImagePath, [ComAliasName("stdole.OLE_COLOR")] uint clrTranColor, short iAlphaValue);
        
        [DispId(84)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowImage(short iIndex, bool bShow);
        
        [DispId(85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowDateTime(bool bShow);
        
        [DispId(86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowText(short iIndex, bool bShow);
        
        [DispId(87)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetOutlineBackColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBack);
        
        [DispId(88)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetOutlineBorderColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBorder);
        
        /// <summary>
        /// Both colors use the OLE_COLOR byte order described for TextSetColor, and the hatch style
        /// is passed as a plain short with no enum type on the managed side.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetHashBrushValue(short iIndex, short iHatchStyle, [ComAliasName("stdole.OLE_COLOR")] uint clrForeColor, [ComAliasName("stdole.OLE_COLOR")] uint clrBackColor);
        
        [DispId(90)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextSetTextureImage(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strImage);
        
        /// <summary>
        /// The result is marshaled from a VARIANT into object, so its runtime type depends on what
        /// the control stores there and callers must check it before casting. The width and height
        /// are passed by reference so the control can write values back into the caller's
        /// variables.
        /// </summary>
        [DispId(91)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetGrabberRGB(ref int iWidth, ref int iHeight);
        
        /// <summary>
        /// The Get*Count methods pair with the matching Get*Name methods that take a short index,
        /// so enumerating any list means one count call followed by one name call per index, each
        /// name arriving as a BSTR converted to a string.
        /// </summary>
        [DispId(92)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetAudioDeviceCount();
        
        [DispId(93)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioDeviceName(short iIndex);
        
        [DispId(94)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetAudioInputPinCount();
        
        [DispId(95)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioInputPinName(short iIndex);
        
        [DispId(96)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetVideoCompressorCount();
        
        [DispId(97)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVideoCompressorName(short iIndex);
        
        /// <summary>
        /// Returns the control's bool result for the compressor at the given index, converted from
        /// VARIANT_BOOL like the other bool members.
        /// </summary>
        [DispId(98)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetVideoCompressorPropertyPage(short iIndex);
        
        [DispId(99)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetAudioCompressorCount();
        
        [DispId(100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioCompressorName(short iIndex);
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetWMVProfileCount();
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWMVProfileName(short iIndex);
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWMVProfileDesc(short iIndex);
        
        /// <summary>
        /// Has its own start and stop pair at DispIds 104 and 105, separate from Start and Stop at
        /// 63 and 64.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool StartRTMP();
        
        [DispId(105)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopRTMP();
        
        [DispId(106)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshAudioDevice(short iAudioDeviceIndex);
        
        /// <summary>
        /// -552 is DISPID_ABOUTBOX, the standard OLE dispatch ID for a control's About box. That is
        /// why it lies outside the positive numbers used by the other members.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        [DispId(108)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short GetPlaybackDeviceCount();
        
        [DispId(109)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlaybackDeviceName(short iIndex);
        
        [DispId(113)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short MP4DetectGPU();
    }
    
    /// <summary>
    /// The control calls into this outgoing interface on connected sinks; host code never calls it
    /// directly. Its IID differs from the method interface's, and that IID is what the event
    /// provider's connection point is found by.
    /// </summary>
    [Guid("E8887A62-E2C2-4CB7-AA82-5985A7EA5B11")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DScreen2VideoEvents
    {
        
        /// <summary>
        /// DispId 1 is the number the control invokes on each advised sink when it raises this
        /// notification.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeviceChange();
    }
    
    /// <summary>
    /// The handler takes no arguments, so a subscriber learns only that a change happened and must
    /// query the device lists again to see what changed. ComVisible(false) keeps the delegate out
    /// of any exported type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DScreen2VideoEvents_DeviceChangeEventHandler();
    
    /// <summary>
    /// Coclass interface: new Screen2Video() creates a Screen2VideoClass.
    /// </summary>
    [Guid("F3D1AE81-4CFD-4BD4-9E08-53745AD6F97B")]
    [CoClass(typeof(Screen2VideoClass))]
    [ComImport()]
    public interface Screen2Video : _DScreen2Video, _DScreen2VideoEvents_Event
    {
    }
    
    /// <summary>
    /// The DeviceChange event of _DScreen2VideoEvents as a managed event. A subscription on a
    /// Screen2VideoClass is handed to the event provider that this attribute names.
    /// </summary>
    [ComEventInterface(typeof(_DScreen2VideoEvents), typeof(_DScreen2VideoEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DScreen2VideoEvents_Event
    {
        
        /// <summary>
        /// Adding or removing a handler here on a Screen2VideoClass is redirected to the provider
        /// named in the ComEventInterface attribute above.
        /// </summary>
        event _DScreen2VideoEvents_DeviceChangeEventHandler DeviceChange;
    }
    
    internal sealed partial class _DScreen2VideoEvents_EventProvider
    {
        
        /// <summary>
        /// Explicit implementation, so the event can be reached only through the
        /// _DScreen2VideoEvents_Event interface. Both accessors forward the delegate to this
        /// class's add_DeviceChange and remove_DeviceChange methods.
        /// </summary>
        event _DScreen2VideoEvents_DeviceChangeEventHandler _DScreen2VideoEvents_Event.DeviceChange
        {
            add { this.add_DeviceChange(value); }
            remove { this.remove_DeviceChange(value); }
        }
        
        /// <summary>
        /// Unadvises every remaining sink and releases the connection point, so that a later
        /// add_DeviceChange starts afresh through Init.
        /// </summary>
        public void Finalize()
        {
            // Monitor.Enter with a ref flag sets fLockTaken only once the lock is actually held.
            // The finally block therefore exits the monitor only when entry succeeded.
            bool fLockTaken = false;
            try
            {
                // The lock is taken on the provider instance itself, so this teardown runs one at
                // a time with any other code that locks the same object.
                System.Threading.Monitor.Enter(this, ref fLockTaken);
                // A null connection point means no sinks are advised, so a second call to Finalize
                // does nothing.
                if ((this.m_ConnectionPoint != null))
                {
                    // Each helper's m_dwCookie identifies its advise on the connection point.
                    // Unadvise with that cookie detaches that sink so the control stops invoking
                    // it.
                    foreach (_DScreen2VideoEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // ReleaseComObject lowers the reference count of the runtime callable wrapper
                    // for the connection point. Setting the field to null afterwards stops later
                    // code from using the released wrapper.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // The helper list is cleared together with the connection point, so both
                    // fields are null once teardown completes and the null check above stays the
                    // single test for "nothing advised".
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // If Unadvise or ReleaseComObject throws, the remaining steps are skipped, but
                // this block still releases the monitor so other callers are not blocked.
                if (fLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}
