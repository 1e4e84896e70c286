/*
 * Declares a COM interface, imported by GUID, whose methods deliver call events, instant-messaging
 * presence changes, startup and shutdown notices, a language setting and capability queries, each
 * bound to a fixed dispatch ID. The three structs are the records passed through it; each lays out
 * its fields in declared order with 4-byte packing and marshals strings as BSTRs, so field order
 * and types must match the COM-side definition exactly.
 */
namespace NorleRix {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B193098-F011-444B-9CE0-D42BD20E631B")]
    public interface ITfEvent {
        
        /// <summary>
        /// With no InterfaceType attribute the interface is dual, so both the DispIds used by
        /// late-bound callers and the method order used by early-bound vtable callers must stay as
        /// they are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void GetInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref NorleRix.OLEConnectorInfo info);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnIncomingCall([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfo info);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnOutgoingCall([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfo info);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnEstablishedCall([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfo info);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnClearedCallCall([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfo info);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnCancelledRinging([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfo info);
        
        /// <summary>
        /// Both values are copied back after the call: a status as a plain int, not a bool, and a
        /// message as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void Check([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int isOk, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string errorMessage);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void SetLanguage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string languagecode);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnIMPresenceStateChanged([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfoIM info);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void OnTCStartUp();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void OnTCShutDown();
        
        /// <summary>
        /// The caps value is a bit set of CONNECTOR_CAPS_FLAGS, so 1 means CC_DIALOG is set and 0
        /// means no bits are set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetConnectorCaps([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int caps);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void OpenSettings();
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void OnMyIMPresenceStateChanged([System.Runtime.InteropServices.InAttribute()] NorleRix.OLEEventConnectorInfoIM info);
    }

    /// <summary>
    /// Pack = 4 caps each field's alignment at 4 bytes, which changes offsets wherever BSTR
    /// pointers are 8 bytes wide.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("369A12B8-45C5-4C48-9FDC-6AA78EE02FFB")]
    public struct OLEConnectorInfo {
                
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string connectorname;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string author;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string date;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string version;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string description;
    }

    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("987BAF72-0BE4-4D10-A499-3D53E94B4AB9")]
    public struct OLEEventConnectorInfo {
                
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string callerNumber;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string callerName;
        
        /// <summary>
        /// On 64-bit this int sits at offset 16, so with Pack = 4 callGuid starts at 20 rather than
        /// 24 and the struct is 32 bytes rather than 40; on 32-bit every field is 4 bytes and the
        /// total is 20.
        /// </summary>
        public int callId;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string callGuid;
        
        public int duration;
    }

    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("DEE00382-B649-47ED-AC4B-36AEB62F553B")]
    public struct OLEEventConnectorInfoIM {
                
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string imAddress;
        
        /// <summary>
        /// No meaning for particular status values is defined here.
        /// </summary>
        public int status;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string statusMsg;
    }

    /// <summary>
    /// Bits that GetConnectorCaps reports to the host.
    /// </summary>
    [System.Flags]
    public enum CONNECTOR_CAPS_FLAGS {
        
        /// <summary>
        /// CC_DIALOG takes bit 0, so any further flag needs another power of two, such as 2, to
        /// stay combinable under the Flags attribute.
        /// </summary>
        CC_DIALOG = 1,
    }
}
