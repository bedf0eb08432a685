/*
 * Defines the constants and data shapes for a motion board: counter channel and RAM command codes,
 * port and RAM address values, structs for board-scan and per-axis motion data, I/O and network
 * status codes, and jog and driving-mode enums. There are no methods and no shared state, so
 * nothing here needs calls in any order. The struct fields use fixed-size numeric types and one
 * marshaling attribute, which fixes how each struct is laid out when passed to unmanaged code.
 */
using Aurora;
using System;
using System.Runtime.InteropServices;

#region Counter Enums

/// <summary>
/// Defaults to CnAbPhase, the member with value 0, when a field of this type is left unset.
/// </summary>
public enum _PHASE_SEL
{
    CnAbPhase,
    CnZPhase
}

public enum _COUNTER_INPUT
{
    CnUpDownMode,
    CnSqr1Mode,
    CnSqr2Mode,
    CnSqr4Mode
}

/// <summary>
/// The write code for each register is its read code with bit 0x80 set, for example 0x12 becomes
/// 0x92. Channel 2 codes are the channel 1 codes plus 0x10, for example 0x1b becomes 0x2b. Gaps
/// such as 0x1c are not named, so a cast from those values gives an unnamed enum value.
/// </summary>
public enum _CNTCOMMAND
{
    CnCh1CounterRead = 0x10,
    CnCh1CounterWrite = 0x90,
    CnCh1CounterModeRead = 0x11,
    CnCh1CounterModeWrite = 0x91,
    CnCh1TriggerRegionLowerDataRead = 0x12,
    CnCh1TriggerRegionLowerDataWrite = 0x92,
    CnCh1TriggerRegionUpperDataRead = 0x13,
    CnCh1TriggerRegionUpperDataWrite = 0x93,
    CnCh1TriggerPeriodRead = 0x14,
    CnCh1TriggerPeriodWrite = 0x94,
    CnCh1TriggerPulseWidthRead = 0x15,
    CnCh1TriggerPulseWidthWrite = 0x95,
    CnCh1TriggerModeRead = 0x16,
    CnCh1TriggerModeWrite = 0x96,
    CnCh1TriggerStatusRead = 0x17,
    CnCh1NoOperation_97 = 0x97,
    CnCh1TriggerEnable = 0x98,
    CnCh1TriggerDisable = 0x99,
    CnCh1TimeTriggerFrequencyRead = 0x1a,
    CnCh1TimeTriggerFrequencyWrite = 0x9a,
    CnCh1ComparatorValueRead = 0x1b,
    CnCh1ComparatorValueWrite = 0x9b,
    CnCh1CompareatorConditionRead = 0x1d,
    CnCh1CompareatorConditionWrite = 0x9d,

    CnCh2CounterRead = 0x20,
    CnCh2CounterWrite = 0xa0,
    CnCh2CounterModeRead = 0x21,
    CnCh2CounterModeWrite = 0xa1,
    CnCh2TriggerRegionLowerDataRead = 0x22,
    CnCh2TriggerRegionLowerDataWrite = 0xa2,
    CnCh2TriggerRegionUpperDataRead = 0x23,
    CnCh2TriggerRegionUpperDataWrite = 0xa3,
    CnCh2TriggerPeriodRead = 0x24,
    CnCh2TriggerPeriodWrite = 0xa4,
    CnCh2TriggerPulseWidthRead = 0x25,
    CnCh2TriggerPulseWidthWrite = 0xa5,
    CnCh2TriggerModeRead = 0x26,
    CnCh2TriggerModeWrite = 0xa6,
    CnCh2TriggerStatusRead = 0x27,
    CnCh2NoOperation_A7 = 0xa7,
    CnCh2TriggerEnable = 0xa8,
    CnCh2TriggerDisable = 0xa9,
    CnCh2TimeTriggerFrequencyRead = 0x2a,
    CnCh2TimeTriggerFrequencyWrite = 0xaa,
    CnCh2ComparatorValueRead = 0x2b,
    CnCh2ComparatorValueWrite = 0xab,
    CnCh2CompareatorConditionRead = 0x2d,
    CnCh2CompareatorConditionWrite = 0xad,

    CnRamDataWithRamAddress = 0x30,
    CnRamDataWrite = 0xb0,
    CnRamDataRead = 0x31,
};

/// <summary>
/// The underlying type is uint, so these values cast straight to unsigned address arguments without
/// a sign change.
/// </summary>
public enum _CNTRAM_DATA : uint
{
    CnRamAddr1 = 0x28,
    CnRamAddr2 = 0x2a,
    CnRamAddr3 = 0x2c,
    CnRamAddrx1 = 0x48,
    CnRamAddr23 = 0x4a
}

public enum CNTPORT_DATA_WRITE : uint
{
    CnCommand = 0x10,
    CnData1 = 0x12,
    CnData2 = 0x14,
    CnData3 = 0x16,
    CnData4 = 0x18,
    CnData12 = 0x44,
    CnData34 = 0x46
}

#endregion
#region 구조체 선언
public struct _SIIIHBoardInfo
{
    /// <summary>
    /// The flag is stored as an int rather than a bool, which keeps the field 4 bytes in the struct
    /// layout.
    /// </summary>
    public int bIsSIIIHBoard;
    public int lNodeCount;
};

public struct _SCAN_RESULT
{
    public int lTotalBoardCount;
    /// <summary>
    /// Twenty entries are always stored inline, whatever lTotalBoardCount holds. Widening the array
    /// means changing SizeConst and the matching unmanaged struct together. Otherwise the layouts
    /// no longer agree.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public _SIIIHBoardInfo[] BoardInfo;  // 배열로 범위를 선언, 필요시 범위 확장
};

public struct MOTION_INFO
{
    public double dCmdPos; // 명령 위치. Pulse.
    public double dActPos; // 실제 위치. Pulse.
    public uint uMechSig;  // 기구  신호.
    public uint uDrvStat;  // 구동  상태.
    public uint uInput;    // 입력   신호.
    public uint uOutput;   // 출력   신호.
    public uint uMask;     // readData mask
};

#endregion

#region axd_Message.h (axt_Message.cs)
// Universal I/O Input Signal
public enum AXT_MOTION_UNIV_INPUT : UInt32
{
    UIO_INP0 = 0,
    UIO_INP1 = 1,
    UIO_INP2 = 2,
    UIO_INP3 = 3,
    UIO_INP4 = 4,
    UIO_INP5 = 5,
};

// Universal I/O Output Signal
public enum AXT_MOTION_UNIV_OUTPUT : UInt32
{
    UIO_OUT0 = 0,
    UIO_OUT1 = 1,
    UIO_OUT2 = 2,
    UIO_OUT3 = 3,
    UIO_OUT4 = 4,
    UIO_OUT5 = 5,
};
#endregion

#region AXHS.h
public enum AXT_USE : UInt32   // AXHS.h
{
    /// <summary>
    /// 사용 하지 않습니다.
    /// </summary>
    DISABLE = 0x00000000,

    /// <summary>
    /// 사용 합니다.
    /// </summary>
    ENABLE = 0x00000001,
}
#endregion

#region EtherCAT.h

// EtherCAT Network Status
public enum AXT_NETWORK_STATUS : UInt32
{
    /// <summary>
    /// Only three raw codes are named and they are not contiguous. Any other status value cast to
    /// this enum is still valid in C# but matches no member.
    /// </summary>
    NET_STATUS_DISCONNECTED = 0x00000001,
    NET_STATUS_LOCK_MISMATCH = 0x00000005,
    NET_STATUS_CONNECTED = 0x00000006
};

#endregion

namespace AuroraMotionBoard.Velnetro
{
    #region Jog Enums
    public enum Speed
    {
        L = 0,
        M = 1,
        H = 2
    }

    /// <summary>
    /// Because the values are +1 and -1, casting a member to int gives the sign of the motion
    /// directly.
    /// </summary>
    public enum JogDirection
    {
        plus = 1,
        minus = -1
    }

    /// <summary>
    /// The card's abs/rel driving codes (see AXT_MOTION_ABSREL).
    /// </summary>
    public enum MotDriving
    {
        absolution = 0,
        incremental = 1
    }
    #endregion
}
