#pragma warning disable 1591

namespace SCREEN2VIDEOLib {
    
    
    /// <summary>
    /// _DScreen2VideoEvents_SinkHelper
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DScreen2VideoEvents_SinkHelper : SCREEN2VIDEOLib._DScreen2VideoEvents {
        
        /// <summary>
        /// m_DeviceChangeDelegate
        /// </summary>
        public SCREEN2VIDEOLib._DScreen2VideoEvents_DeviceChangeEventHandler m_DeviceChangeDelegate;
        
        /// <summary>
        /// DeviceChange
        /// </summary>
        public void DeviceChange() {
            // The delegate is assigned only after Advise has returned, so a notification arriving
            // in that short gap finds null here and is dropped rather than throwing.
            if ((this.m_DeviceChangeDelegate != null)) {
                this.m_DeviceChangeDelegate();
            }
        }
        
        /// <summary>
        /// _DScreen2VideoEvents_SinkHelper
        /// </summary>
        internal _DScreen2VideoEvents_SinkHelper() {
            // A cookie of 0 marks a helper not yet advised. Advise in add_DeviceChange writes
            // the real cookie.
            this.m_dwCookie = 0;
            // Starting with no delegate means DeviceChange does nothing until add_DeviceChange
            // attaches the caller's handler.
            this.m_DeviceChangeDelegate = null;
        }
        
        /// <summary>
        /// m_dwCookie
        /// </summary>
        public int m_dwCookie;
    }
    
    /// <summary>
    /// _DScreen2VideoEvents_EventProvider
    /// </summary>
    internal sealed partial class _DScreen2VideoEvents_EventProvider : SCREEN2VIDEOLib._DScreen2VideoEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Init
        /// </summary>
        private void Init() {
            // The event interface's GUID is the IID the component's connection-point container is
            // asked for, so it must match the source interface the component fires events on.
            System.Guid eventInterfaceId = typeof(SCREEN2VIDEOLib._DScreen2VideoEvents).GUID;
            // FindConnectionPoint fills m_ConnectionPoint through the out parameter; if the
            // component does not support this IID, the COM call fails and, through interop,
            // surfaces as an exception before the list below is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out this.m_ConnectionPoint);
            // The sink list is created together with the connection point, so the two are either
            // both set or both null; remove_DeviceChange relies on this to return early when
            // nothing was ever advised.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// m_ConnectionPointContainer
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// m_aEventSinkHelpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// m_ConnectionPoint
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// add_DeviceChange
        /// </summary>
        public void add_DeviceChange(SCREEN2VIDEOLib._DScreen2VideoEvents_DeviceChangeEventHandler handler) {
            // Monitor.Enter with the ref flag sets fLockTaken only once the lock is really held,
            // so the finally block never calls Exit on a lock this thread does not own, even if an
            // exception interrupts the entry.
            bool fLockTaken = false;
            try  {
                // Locking on the provider instance serializes add and remove, so the lazy Init,
                // the Advise and the list update cannot interleave with a concurrent removal that
                // is releasing the connection point.
                System.Threading.Monitor.Enter(this, ref fLockTaken);
                // A null connection point means either the first subscription or that the last one
                // was removed and the point released; in both cases Init runs again and builds a
                // fresh list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SCREEN2VIDEOLib._DScreen2VideoEvents_SinkHelper helper = new SCREEN2VIDEOLib._DScreen2VideoEvents_SinkHelper();
                // Every subscription gets its own sink helper and its own Advise cookie, so the
                // same handler added twice is called twice per notification.
                // The cookie is kept on the helper because Unadvise in remove_DeviceChange needs
                // it to detach exactly this sink.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // If Advise throws, control leaves before this line, so the helper is never stored
                // in the list and the list keeps matching the sinks that are actually advised.
                helper.m_DeviceChangeDelegate = handler;
                // The list is the only record of live sinks; remove_DeviceChange searches it to
                // find the cookie for Unadvise.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (fLockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// remove_DeviceChange
        /// </summary>
        public void remove_DeviceChange(SCREEN2VIDEOLib._DScreen2VideoEvents_DeviceChangeEventHandler handler) {
            // Same lock-flag pattern as add_DeviceChange, so removal and addition never run at the
            // same time on one provider.
            bool fLockTaken = false;
            try  {
                System.Threading.Monitor.Enter(this, ref fLockTaken);
                // A null list means no handler was ever added or the last one was already removed,
                // so the method returns without touching COM; removing an unknown handler is
                // likewise a silent no-op.
                if ((this.m_aEventSinkHelpers != null)) {
                    int cEventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // cEventSinks is captured before any removal and serves both as the loop bound
                    // and, further down, as a test of whether this removal empties the list.
                    if ((0 < cEventSinks)) {
                        do {
                            SCREEN2VIDEOLib._DScreen2VideoEvents_SinkHelper helper = ((SCREEN2VIDEOLib._DScreen2VideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate.Equals compares target and method rather than reference, so
                            // a freshly created delegate for the same method on the same object
                            // still matches the one that was added.
                            if (((helper.m_DeviceChangeDelegate != null) 
                                        && helper.m_DeviceChangeDelegate.Equals(handler))) {
                                // The helper is taken out of the list before Unadvise, so if
                                // Unadvise throws the entry is already gone and will not be found
                                // again.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie stored at Advise time identifies exactly this sink to
                                // the connection point; other sinks, even ones holding the same
                                // handler, stay advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because the count was taken before removal, a value above 1
                                // means other sinks remain, so the connection point is kept; for
                                // example, with 3 sinks one removal leaves 2 and stops here.
                                if ((cEventSinks > 1)) {
                                    break;
                                }
                                // Reached only when the removed sink was the sole one; the runtime
                                // wrapper for the connection point is released, and nulling both
                                // fields makes the next add_DeviceChange run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // The loop stops at the first match, so a handler added twice must be
                            // removed twice; with two equal entries, one removal leaves one still
                            // advised and still called.
                            index = (index + 1);
                        }
                        while ((index < cEventSinks));
                    }
                }
            }
            finally {
                if (fLockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// _DScreen2VideoEvents_EventProvider
        /// </summary>
        public _DScreen2VideoEvents_EventProvider(object pContainer) {
            // The constructor only stores the container; the connection point is not looked up
            // until the first handler is added. An object that does not implement
            // IConnectionPointContainer makes this cast throw.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose() {
            // The finalization logic runs now, and SuppressFinalize then stops the garbage
            // collector from running it a second time for this instance.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Creatable class for the audio compressor collection; its members are extern with
    /// InternalCall, so the runtime's COM interop supplies each body by calling into the component
    /// rather than running managed code.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5C95974D-387C-4953-A74D-AC433BE80669")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AudioCompressorsClass : SCREEN2VIDEOLib.IAudioCompressors, SCREEN2VIDEOLib.AudioCompressors {
        
        /// <summary>
        /// Maps a compressor name to a 16-bit index, and FindAudioCompressorName below maps an
        /// index back to a name; the DispId values 2 and 3 must match the component's dispatch
        /// table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short FindAudioCompressor([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FindAudioCompressorName(short index);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("849C9515-DA9D-45F4-BEFA-8637DDE0FA83")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AudioDevicesClass : SCREEN2VIDEOLib.IAudioDevices, SCREEN2VIDEOLib.AudioDevices, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same pair of name-to-index and index-to-name lookups as the compressor class, here over
        /// audio devices, using the same DispIds 2 and 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short FindDevice([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FindDeviceName(short index);
        
        /// <summary>
        /// DispId -4 is the standard COM identifier for a collection's new-enumerator member; the
        /// custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator, which is what
        /// lets foreach walk this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable class for audio input pins, laid out like the device class: a name lookup, an
    /// index lookup and an enumerator under DispId -4.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BEDF46E9-9669-4375-AC89-E57B86660E5F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AudioInputPinsClass : SCREEN2VIDEOLib.IAudioInputPins, SCREEN2VIDEOLib.AudioInputPins, System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short FindInputPin([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strInputPinName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string FindInputPinName(short index);
        
        /// <summary>
        /// FRestricted hides this member from type-library browsing, while the IEnumerable contract
        /// still exposes it to .NET callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Dispatch-only interface: calls go through IDispatch by DispId, so the declared DispIds
    /// matter more than the order of the methods here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E731F993-3E5D-4667-8D77-0B0FA05A2ED7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAudioCompressors {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short FindAudioCompressor([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindAudioCompressorName(short index);
    }
    
    /// <summary>
    /// Besides IEnumerable, this interface redeclares GetEnumerator with new so that the
    /// COM-marshaled version, not the inherited managed one, is bound for dispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5288FC41-5762-443F-8FC9-9E3FB38E3C46")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAudioDevices : System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short FindDevice([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindDeviceName(short index);
        
        /// <summary>
        /// The marshaler attribute must appear on both the interface and the class declaration,
        /// since calls may arrive through either type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Input-pin interface, shaped like the device interface: two lookups plus an enumerator under
    /// DispId -4.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3F32BC4C-D728-4F25-9678-35A0E74FA96C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAudioInputPins : System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short FindInputPin([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strInputPinName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindInputPinName(short index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Video compressor interface; unlike the audio one it adds a fourth member at DispId 4.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D183F4A3-D072-4E3E-A100-003136D6840F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IVideoCompressors {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short FindVideoCompressor([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindVideoCompressorName(short index);
        
        /// <summary>
        /// Takes a compressor index as a 16-bit value and returns a bool from the component; the
        /// index is in the same numbering that FindVideoCompressor returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool ShowPropertyPage(short iIndex);
    }

    /// <summary>
    /// WMV profile interface with one name-to-index lookup and two index-based lookups, one for the
    /// description and one for the name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5960AD91-6764-4C7E-9E56-C867434D44A3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWMVProfiles {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short FindWMVProfile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strProfile);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindWMVProfileDesc(short index);
        
        /// <summary>
        /// Uses the same index as FindWMVProfileDesc, so a caller can read both texts for one
        /// profile from a single index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FindWMVProfileName(short index);
    }

    /// <summary>
    /// Each interface from here on reuses the GUID of its I-prefixed interface and carries
    /// CoClassAttribute, so writing new AudioCompressors() in C# creates the named class and hands
    /// back this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E731F993-3E5D-4667-8D77-0B0FA05A2ED7")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SCREEN2VIDEOLib.AudioCompressorsClass))]
    public interface AudioCompressors : SCREEN2VIDEOLib.IAudioCompressors {
    }
    
    /// <summary>
    /// Same pattern for audio devices: construction through the interface yields an
    /// AudioDevicesClass instance.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5288FC41-5762-443F-8FC9-9E3FB38E3C46")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SCREEN2VIDEOLib.AudioDevicesClass))]
    public interface AudioDevices : SCREEN2VIDEOLib.IAudioDevices {
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3F32BC4C-D728-4F25-9678-35A0E74FA96C")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SCREEN2VIDEOLib.AudioInputPinsClass))]
    public interface AudioInputPins : SCREEN2VIDEOLib.IAudioInputPins {
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D183F4A3-D072-4E3E-A100-003136D6840F")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SCREEN2VIDEOLib.VideoCompressorsClass))]
    public interface VideoCompressors : SCREEN2VIDEOLib.IVideoCompressors {
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5960AD91-6764-4C7E-9E56-C867434D44A3")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SCREEN2VIDEOLib.WMVProfilesClass))]
    public interface WMVProfiles : SCREEN2VIDEOLib.IWMVProfiles {
    }
    
    /// <summary>
    /// Output format selector; each member has an explicit value, so inserting a member into the
    /// list does not shift the numbers of the others.
    /// </summary>
    public enum MYOUTPUT {
        
        /// <summary>
        /// Values run from 0 to 10 without gaps, and for the disc formats the PAL and NTSC variants
        /// of each get adjacent numbers.
        /// </summary>
        AVI = 0,
        
        WMV = 1,
        
        SWF = 2,
        
        FLV = 3,
        
        VCD_PAL = 4,
        
        VCD_NTSC = 5,
        
        SVCD_PAL = 6,
        
        SVCD_NTSC = 7,
        
        DVD_PAL = 8,
        
        DVD_NTSC = 9,
        
        /// <summary>
        /// Changing a number here changes what an existing stored or passed integer means, so new
        /// formats should take new values rather than renumber old ones.
        /// </summary>
        MP4 = 10,
    }
}
