/*
 * Seeds a Bios dictionary with byte arrays keyed by service number, builds a CaslSdkHandler on it,
 * and checks how getters decode the bytes and whether setters succeed. Bios copies input into the
 * stored array, so a set followed by a get on that handler sees the written bytes.
 */
using IXVEVO.HotKeySupportUWP.HPFusionManager;
using Xunit;

/// <summary>
/// Calls CaslSdkHandler on a seeded stand-in BIOS.
/// </summary>
public class CaslSdkHandlerTests
{
    [Fact]
    public void UsbcCapabilities()
    {
        // Ports 2, size 1, feature bytes 0 and 4 set only bit 10, upstream 60, downstream 15.
        var handler = new CaslSdkHandler(new Bios { [CaslSdkHandler.UsbcInfo] = [2, 1, 0, 4, 60, 15] });
        Assert.Equal(2, handler.GetNumberOfUsbPorts());
        Assert.True(handler.GetUsbDisplayPortLaneX4Support());
        Assert.False(handler.GetUsb4Support());
        Assert.Equal(15, handler.GetUsbMaxDownstreamPower());
        // An empty Bios gives the zeroed fallback, so 0 ports and unsupported.
        Assert.False(new CaslSdkHandler(new Bios()).GetUsbcSupported());
    }

    [Fact]
    public void SingleScanCode()
    {
        var handler = new CaslSdkHandler(new Bios { [CaslSdkHandler.SingleScanCode] = new byte[8] });
        // The 8 value bytes overwrite the stored array and read back unchanged.
        Assert.True(handler.SetSingleScanCode(0x0102030405060708));
        Assert.Equal(0x0102030405060708UL, handler.GetSingleScanCode());
        Assert.False(new CaslSdkHandler(new Bios()).SetSingleScanCode(1));
    }

    [Fact]
    public void PrivacyPanel()
    {
        var handler = new CaslSdkHandler(new Bios { [CaslSdkHandler.PrivacyPanel] = [0, 0, 1] });
        int state = 0, level = 0;
        bool support = false;
        // Writes bytes 0 and 1 as 1 and 3, keeping the seeded support byte 2 at 1.
        Assert.True(handler.SetPrivacyPanelStateEx(1, 3));
        Assert.True(handler.GetPrivacyPanelStateEx(ref state, ref level, ref support));
        Assert.Equal((1, 3, true), (state, level, support));
    }
}
