namespace AxSCREEN2VIDEOLib {
    
    
    /// <summary>
    /// COM sees only the event sink interface, with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxScreen2VideoEventMulticaster : SCREEN2VIDEOLib._DScreen2VideoEvents {
        
        private AxScreen2Video parent;
        
        public AxScreen2VideoEventMulticaster(AxScreen2Video parent) {
            this.parent = parent;
        }
        public virtual void DeviceChange()
        {
            System.EventArgs e = new System.EventArgs();
            // Sender is the hosting control, not this sink.
            this.parent.RaiseOnDeviceChange(this.parent, e);
        }
    }
}
