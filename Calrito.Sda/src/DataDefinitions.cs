using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
#pragma warning disable SA1600 // Elements should be documented
    /// <summary>
    /// Unknown is 0, so default(TargetType) and an unset field read as Unknown.
    /// </summary>
    public enum TargetType
    {
        Unknown = 0,
        Ecu = 1,
        EcuGroup = 2,
        Vehicle = 3,
        Group = 4,
        OTX = 5,
        Protocol = 6

    }
    /// <summary>
    /// PhysicalNotAvailable is the only negative member. Because 0 is Unknown, a default value
    /// reads as Unknown rather than Disconnected.
    /// </summary>
    public enum TargetState
    {
        PhysicalNotAvailable = -1,
        Unknown = 0,
        Disconnected = 1,
        Connected = 2,
        Communication = 3,
    }

    // Flagged status bits of a DTC.
    [Flags]
    public enum StatusBits
    {
        /// <summary>
        /// Members combine by bitwise OR. For example, TestFailed | Confirmed is 0x09, and all
        /// eight bits together give 0xFF.
        /// </summary>
        Empty = 0,
        TestFailed = 0x01,                            // Bit0: testFailed
        TestFailedThisMonitoringCycle = 0x02,         // Bit1: testFailedThisMonitoringCycle
        Pending = 0x04,                               // Bit2: pending
        Confirmed = 0x08,                             // Bit3: confirmed
        TestNotCompletedSinceLastClear = 0x10,        // Bit4: testNotCompletedSinceLastClear
        TestFailedSinceLastClear = 0x20,              // Bit5: testFailedSinceLastClear
        TestNotCompletedThisMonitoringCycle = 0x40,   // Bit6: testNotCompletedThisMonitoringCycle
        WarningIndicatorRequested = 0x80              // Bit7: warningIndicatorRequested
    }

    // Enumeration of flags occurring in TCP packets etc.
    public enum TcpCtrlFlag
    {
        /// <summary>
        /// Without [Flags], combinations are listed as their own members, such as FIN_ACK 0x11 =
        /// FIN 0x01 | ACK 0x10. Values from 0xC9 upward are states, not flag bits: TCP_OPEN 0xCB
        /// has the FIN, SYN and PSH bits set, so masking a state with a flag gives a false match.
        /// </summary>
        Undefined = 0x00,     //!< Undefined TCP ctrl flag
        FIN = 0x01,           //!< Finalize communication
        SYN = 0x02,           //!< Synchronization of sequence numbers
        RST = 0x04,           //!< Reset session
        PSH = 0x08,           //!< Push data
        FIN_PSH = 0x09,       //!< Packet is PSH and FIN
        ACK = 0x10,           //!< Acknowledge
        FIN_ACK = 0x11,       //!< Packet is ACK and FIN
        SYN_ACK = 0x12,       //!< Packet is ACK and SYN
        RST_ACK = 0x14,       //!< Packet is ACK and RST
        PSH_ACK = 0x18,       //!< Packet is ACK and PSH
        FIN_PSH_ACK = 0x19,   //!< Packet is ACK and PSH and FIN
        TCP_OPEN = 0xCB,      //!< State is open
        TCP_CLOSE = 0xCC,     //!< State is close
        TCP_RECON_START = 0xCF, //!<In recon state
        TCP_RECON_SUCC = 0xD0,//!< Reconnect succeeded state
        TCP_RECON_FAIL = 0xD1,//!<Reconnect failed state
        RCV = 0xC9,           //!< State is receive
        TRA = 0xCA,            //!< State is transmit
        VID = 0xCD,
        RACT = 0xCE
    }

    // Enumeration type TransmissionMode, indicating the direction of the data of a packet to be transmitted.
    public enum TransmissionMode
    {
        /// <summary>
        /// SendAndReceive 0x03 equals Receive | Send, while SendOrReceive 0x04 shares no bit with
        /// either.
        /// </summary>
        NoTransmission = 0x00,  //!< No transmission
        Receive = 0x01,     //!< Filter TX packets
        Send = 0x02,        //!< Filter RX packets
        SendAndReceive = 0x03,  //!< Do not filter pcaket transmissions
        SendOrReceive = 0x04    //!< For internal error detection only
    };

    public enum VehicleReportType
    {
        /// <summary>
        /// All is 1 even though it is declared last. 0 has no name here, so
        /// default(VehicleReportType) matches no member.
        /// </summary>
        In = 2,
        Out = 3,
        All = 1
    };

    public enum VehicleUpdateExecutionStage
    {
        /// <summary>
        /// Values are neither single bits nor in declaration order. Post_VariantIdentification 0x13
        /// sits between Flashing_PostActions 0x11 and Coding_PreActions 0x16, so compare stages for
        /// equality, not with &lt; or &gt;.
        /// </summary>
        None = 0,
        VariantIdentification = 0x3, // 0000 0011
        Flashing_PreActions = 0xC,// 0000 1100
        Flashing = 0xF,// 0000 1111
        Flashing_PostActions = 0x11, // 0001 0001
        Coding_PreActions = 0x16,// 0001 0110
        Coding = 0x19, // 0001 1001
        Coding_PostActions = 0x1B,// 0001 1011
        VerifyCoding = 0x1C,// 0001 1100
        Post_VariantIdentification = 0x13 // 0001 0011
    }

    /// <summary>
    /// Defines the vehicle update stage.
    /// </summary>
    public enum VehicleUpdateStage
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 names no stage.
        /// </summary>
        SWT = 1, // Identify Software Target
        Flash = 2, // Flash Software Target
        CVCW = 3, // Coding values check and write
        NoPrePostActions = 4 // Identify Software Target & Flash Software Target but no Pre / Post actions
    }

    /// <summary>
    /// Enumeration of user rights
    /// </summary>
    public enum UserRights
    {
#pragma warning disable 0618
        /// <summary>
        /// SuperUser = 4 is the only member, so a default UserRights value of 0 has no name.
        /// </summary>
        SuperUser = 4
#pragma warning restore 0618
    };
    /// <summary>
    /// enumeration of the WLan connection types
    /// </summary>
    public enum WLanType
    {
        NO_CONNECTION = 0,   // no connection
        /// <summary>
        /// ACCESS_POINT and MANAGED take 1 and 2 implicitly, so reordering them changes their
        /// values.
        /// </summary>
        ACCESS_POINT,       /**< connected to Access Point */
        MANAGED           /**< working in managed mode */
    }

    /// <summary>
    /// Bit-masks to validate request and response for WLan
    /// </summary>
    [Flags]
    public enum WLanValidity
    {
        /// <summary>
        /// bit for channel
        /// </summary>
        CHANNEL = 1,
        /// <summary>
        /// bit for frequency
        /// </summary>
        CHANNEL_FREQ = 2,
        /// <summary>
        /// bit for width
        /// </summary>
        CHANNEL_WIDTH = 4,
        /// <summary>
        /// bit for transmission power
        /// </summary>
        TX_POWER = 8,
        /// <summary>
        /// bit for link speed
        /// </summary>
        LINK_SPEED = 16,
        /// <summary>
        /// bit for RSSI
        /// </summary>
        RSSI = 32,
        /// <summary>
        /// bit for SNR
        /// </summary>
        SNR = 64,
        /// <summary>
        /// bit for noise
        /// </summary>
        NOISE = 128,
        /// <summary>
        /// bit for signal quality
        /// </summary>
        SIG_QUALITY = 256,
        /// <summary>
        /// bit for SSID
        /// </summary>
        SSID = 512,
    }

    /// <summary>
    /// Because of the callFinished flag, a receiver cannot treat an invocation as the last one for
    /// a callId unless the flag is set.
    /// </summary>
    public delegate void UpdateVehicleCallback(UpdateVehicleResult[] value, ulong callId, SdaError callError, bool callFinished);

    public delegate void WriteCodingFileCallback(WriteCodingResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Pack = 4 keeps m_handle at offset 4 even when IntPtr is 8 bytes. The struct is therefore 8
    /// bytes in a 32-bit process and 12 bytes in a 64-bit one, and the field order fixes that
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct StructArray_Struct
    {
        /// <summary>
        /// I4 is a 4-byte integer, the same width as UInt32, so the size field keeps its 4 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 m_size;
        /// <summary>
        /// SysUInt is pointer-sized like IntPtr, so it is 4 or 8 bytes depending on the process
        /// bitness.
        /// </summary>
        [MarshalAs(UnmanagedType.SysUInt)]
        public IntPtr m_handle;
    }
#pragma warning restore SA1600 // Elements should be documented
}
