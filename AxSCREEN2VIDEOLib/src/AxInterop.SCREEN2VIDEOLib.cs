/*
 * Hosts a COM ActiveX control as a Windows Forms control and turns its DeviceChange notification
 * into the .NET OnDeviceChange event. AxHost calls AttachInterfaces to fetch the COM interface,
 * then CreateSink to register a sink object through a connection point, and DetachSink to end it.
 * The sink calls back into the host, which raises the event.
 */
namespace AxSCREEN2VIDEOLib {
    
    
    /// <summary>
    /// The Windows Forms control that hosts the component.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{c1e943ed-5a44-4688-944c-9b7c3c82513b}")]
    public class AxScreen2Video : System.Windows.Forms.AxHost {
        
        private SCREEN2VIDEOLib._DScreen2Video ocx;
        
        private AxScreen2VideoEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxScreen2Video() : 
                base("c1e943ed-5a44-4688-944c-9b7c3c82513b") {
        }
        
        public event System.EventHandler OnDeviceChange;
        
        protected override void CreateSink() {
            this.eventMulticaster = new AxScreen2VideoEventMulticaster(this);
            // Reads ocx, so AttachInterfaces must already have run; the cookie is kept so
            // DetachSink can disconnect this same sink.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SCREEN2VIDEOLib._DScreen2VideoEvents));
        }
        
        protected override void DetachSink() {
            this.cookie.Disconnect();
        }
        
        protected override void AttachInterfaces() {
            this.ocx = ((SCREEN2VIDEOLib._DScreen2Video)(this.GetOcx()));
        }
        
        internal void RaiseOnDeviceChange(object sender, System.EventArgs e) {
            // With no handlers attached, the notification is simply dropped.
            if ((this.OnDeviceChange != null)) {
                this.OnDeviceChange(sender, e);
            }
        }
    }
    
    /// <summary>
    /// COM sees this sink only through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxScreen2VideoEventMulticaster : SCREEN2VIDEOLib._DScreen2VideoEvents {
        
        private AxScreen2Video parent;
        
        public AxScreen2VideoEventMulticaster(AxScreen2Video parent) {
            this.parent = parent;
        }
        public virtual void DeviceChange()
        {
            // The host control, not the sink, is passed as sender.
            this.parent.RaiseOnDeviceChange(this.parent, new System.EventArgs());
        }
    }
}
