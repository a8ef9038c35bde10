using System;
using System.Runtime.InteropServices;

namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// ICaslSdkHandler is Exposed to COM.
    /// It indicates the COMs which the CaslSdkHandler class implements.
    /// </summary>
    //*******************************************************************
    // The GUID here(instead of in the class) is for the COM server to
    // Re-Set reg change with the same GUID when it has been upgraded 
    // to a newer version which interface has been changed.
    //
    // DO NOT CHANGE THE GUID UNLESS YOU ARE SURE WHAT YOU'RE DOING
    //*******************************************************************
    [Guid("D03C2FC5-7E7E-4BE1-85C6-C579F534AECA")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICaslSdkHandler
    {
        // GetUsbcSupported
        bool GetUsbcSupported();

        // GetNumberOfUsbPorts
        int GetNumberOfUsbPorts();

        // GetSizeOfUsbPort
        int GetSizeOfUsbPort();

        // GetBasicUsbSupport
        bool GetBasicUsbSupport();

        // GetUsb31Gen2Support
        bool GetUsb31Gen2Support();

        // GetUsb32Gen1Support
        bool GetUsb32Gen1Support();

        // GetUsb32Gen2Support
        bool GetUsb32Gen2Support();

        // GetUsb4Support
        bool GetUsb4Support();

        // GetUsbUpstreamPowerDeliverySupport
        bool GetUsbUpstreamPowerDeliverySupport();

        // GetUsbDownstreamPowerDeliverySupport
        bool GetUsbDownstreamPowerDeliverySupport();

        // GetUsbDisplayPortSupport
        bool GetUsbDisplayPortSupport();

        // GetUsbThunderboltSupport
        bool GetUsbThunderboltSupport();

        // GetUsbDisplayPortLaneX2Support
        bool GetUsbDisplayPortLaneX2Support();

        // GetUsbDisplayPortLaneX4Support
        bool GetUsbDisplayPortLaneX4Support();

        // GetUsbMaxUpstreamPower
        int GetUsbMaxUpstreamPower();

        // GetUsbMaxDownstreamPower
        int GetUsbMaxDownstreamPower();

        // Single Scan Code related functions
        bool GetSingleScanCodeSupported();

        // Gets the last SSC during system power on
        ulong GetSingleScanCode();

        // Sets the SSC to hot key during system power on
        bool SetSingleScanCode(ulong ulSingleScanCode);

        // Gets the single scan code of the last hot key triggered by the user.
        ulong GetLastHotKey();

        /// <summary>
        /// Members keep their declared order because an IUnknown interface exposes them as vtable
        /// slots in that order; moving or inserting one shifts every later slot for existing COM
        /// callers.
        /// </summary>
        int GetPrivacyPanelState();
        bool SetPrivacyPanelState(int iStatus);
        /// <summary>
        /// The ref arguments are passed in and written back across COM, so C# callers must assign
        /// them first; the returned bool is separate from the support value.
        /// </summary>
        bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support);
        bool SetPrivacyPanelStateEx(int iStatus, int adjustment);
        ulong GetSmartAdapterStatus();

        /// <summary>
        /// Keep this member last: new members go after it so existing slots, tied to the unchanged
        /// interface GUID, stay where clients expect them.
        /// </summary>
        void RegFreeCOMHello(string message);
    }
}
