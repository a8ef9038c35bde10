/*
 * Answers the ICaslSdkHandler queries by calling BIOS CMI services through an injected
 * ICmiService, with each getter picking bytes or bits out of a service's output. Reads ask for 128
 * output bytes and fall back to a zeroed 128-byte buffer when the service returns null, so an
 * unserved query yields 0 or false instead of failing. Writes ask for no output and count any
 * non-null result as success. Only the service reference is held, so each getter queries the BIOS
 * again.
 */
using System;

namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// Answers ICaslSdkHandler from the BIOS's CMI services.
    /// </summary>
    public class CaslSdkHandler : ICaslSdkHandler
    {
        internal const int UsbcInfo = 1, SingleScanCode = 2, LastHotKey = 3, PrivacyPanel = 4, SmartAdapter = 5;

        readonly ICmiService cmi;

        internal CaslSdkHandler(ICmiService cmi) => this.cmi = cmi;

        /// <summary>
        /// Null output becomes a zeroed buffer, so an unserved service reports 0 ports and
        /// therefore false.
        /// </summary>
        public bool GetUsbcSupported() => GetNumberOfUsbPorts() > 0;
        public int GetNumberOfUsbPorts() => Read(UsbcInfo)[0];
        public int GetSizeOfUsbPort() => Read(UsbcInfo)[1];
        public bool GetBasicUsbSupport() => UsbFeature(0);
        public bool GetUsb31Gen2Support() => UsbFeature(1);
        public bool GetUsb32Gen1Support() => UsbFeature(2);
        public bool GetUsb32Gen2Support() => UsbFeature(3);
        public bool GetUsb4Support() => UsbFeature(4);
        public bool GetUsbUpstreamPowerDeliverySupport() => UsbFeature(5);
        public bool GetUsbDownstreamPowerDeliverySupport() => UsbFeature(6);
        public bool GetUsbDisplayPortSupport() => UsbFeature(7);
        public bool GetUsbThunderboltSupport() => UsbFeature(8);
        public bool GetUsbDisplayPortLaneX2Support() => UsbFeature(9);
        public bool GetUsbDisplayPortLaneX4Support() => UsbFeature(10);
        public int GetUsbMaxUpstreamPower() => Read(UsbcInfo)[4];
        public int GetUsbMaxDownstreamPower() => Read(UsbcInfo)[5];

        /// <summary>
        /// Probes support with an empty write, so this is true whenever the service answers at all.
        /// </summary>
        public bool GetSingleScanCodeSupported() => Write(SingleScanCode);
        /// <summary>
        /// BitConverter takes the first 8 bytes in the machine's byte order, the same order
        /// SetSingleScanCode writes.
        /// </summary>
        public ulong GetSingleScanCode() => BitConverter.ToUInt64(Read(SingleScanCode), 0);
        public bool SetSingleScanCode(ulong ulSingleScanCode) => Write(SingleScanCode, BitConverter.GetBytes(ulSingleScanCode));
        public ulong GetLastHotKey() => BitConverter.ToUInt64(Read(LastHotKey), 0);

        public int GetPrivacyPanelState() => Read(PrivacyPanel)[0];
        /// <summary>
        /// The byte cast keeps only the low 8 bits, so 257 is sent as 1.
        /// </summary>
        public bool SetPrivacyPanelState(int iStatus) => Write(PrivacyPanel, (byte)iStatus);
        public bool SetPrivacyPanelStateEx(int iStatus, int adjustment) => Write(PrivacyPanel, (byte)iStatus, (byte)adjustment);

        public bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support)
        {
            // Unlike Read, there is no zeroed fallback, so a false return means unserved and the
            // ref arguments are left unchanged.
            byte[] data = cmi.Execute(PrivacyPanel, new byte[0], InputOutputDataBytes.Bytes128);
            if (data != null)
            {
                privacyPanelState = data[0];
                visibilityLevel = data[1];
                support = data[2] != 0;
            }
            return data != null;
        }

        public ulong GetSmartAdapterStatus() => BitConverter.ToUInt64(Read(SmartAdapter), 0);
        public void RegFreeCOMHello(string message) => Console.WriteLine(message);

        /// <summary>
        /// Feature bits start at byte 2, low bit first: bit 10 is byte 3, shift 2, so a byte 3 of 4
        /// sets it.
        /// </summary>
        bool UsbFeature(int bit) => (Read(UsbcInfo)[2 + bit / 8] >> bit % 8 & 1) != 0;
        byte[] Read(int service) => cmi.Execute(service, new byte[0], InputOutputDataBytes.Bytes128) ?? new byte[128];
        bool Write(int service, params byte[] input) => cmi.Execute(service, input, InputOutputDataBytes.Bytes0) != null;
    }
}
