/*
 * Checks that the control's event multicaster, called as the COM event source would call it,
 * raises OnDeviceChange once with the control itself as sender.
 */
using System;
using AxSCREEN2VIDEOLib;
using Xunit;

public class AxScreen2VideoTests
{
    [Fact]
    public void DeviceChangeRaisesOnDeviceChangeWithTheControlAsSender()
    {
        using (var control = new AxScreen2Video())
        {
            object sender = null;
            int raised = 0;
            control.OnDeviceChange += (s, e) => { sender = s; raised++; };

            new AxScreen2VideoEventMulticaster(control).DeviceChange();

            Assert.Equal(1, raised);
            Assert.Same(control, sender);
        }
    }
}
