/*
 * Named uint constants for a motion and I/O board library, with no logic or shared state of their
 * own. Small enums give choices such as modes, edges, directions and profiles. The enums whose
 * members are single powers of two describe status or interrupt words, which are combined with
 * bitwise OR and tested with AND. Values are fixed numbers rather than compiler-assigned ones, and
 * several enums have gaps or start above zero, so a cast from a raw uint can yield a value that
 * matches no member.
 */
namespace Aurora.AuroraLibrary
{
    /// <summary>
    /// Values run 0 through 3 with no gaps, so any uint up to 3 casts to a named member and
    /// anything larger does not. LEVEL_NONE is also what an unassigned field of this type holds,
    /// since enum defaults are zero.
    /// </summary>
    public enum AXT_LOG_LEVEL : uint
    {
        LEVEL_NONE = 0u,
        LEVEL_ERROR = 1u,
        LEVEL_RUNSTOP = 2u,
        LEVEL_FUNCTION = 3u,
    }

    /// <summary>
    /// Module type codes are not contiguous: they skip 24–28, 30–31, 42–95, 141–145, 155–157,
    /// 181–191, 205, 207, 210, 219–224, 232–233 and 238–244. A raw code in one of those gaps casts
    /// to an unnamed value, and Enum.IsDefined reports false for it. A zero-initialised field reads
    /// AXT_UNKNOWN.
    /// </summary>
    public enum AXT_MODULE : uint
    {
        AXT_UNKNOWN = 0u,
        AXT_SMC_2V01 = 1u,
        AXT_SMC_2V02 = 2u,
        AXT_SMC_1V01 = 3u,
        AXT_SMC_1V02 = 4u,
        AXT_SMC_2V03 = 5u,
        AXT_SMC_4V04 = 6u,
        AXT_SMC_R1V04A4 = 7u,
        AXT_SMC_1V03 = 8u,
        AXT_SMC_R1V04 = 9u,
        AXT_SMC_R1V04MLIISV = 10u,
        AXT_SMC_R1V04MLIIPM = 11u,
        AXT_SMC_2V04 = 12u,
        AXT_SMC_R1V04A5 = 13u,
        AXT_SMC_R1V04MLIICL = 14u,
        AXT_SMC_R1V04MLIICR = 15u,
        AXT_SMC_R1V04PM2Q = 16u,
        AXT_SMC_R1V04PM2QE = 17u,
        AXT_SMC_R1V04MLIIORI = 18u,
        AXT_SMC_R1V04A6 = 19u,
        /// <summary>
        /// The plain and _R names in the 20–23 block differ by one: 20/21 and 22/23.
        /// </summary>
        AXT_SMC_R1V04SIIIHMIV = 20u,
        AXT_SMC_R1V04SIIIHMIV_R = 21u,
        AXT_SMC_R1V04SIIIHME = 22u,
        AXT_SMC_R1V04SIIIHME_R = 23u,
        AXT_SMC_R1V04MLIIS7 = 29u,
        AXT_SMC_R1V04MLIIISV = 32u,
        AXT_SMC_R1V04MLIIIPM = 33u,
        AXT_SMC_R1V04MLIIISV_MD = 34u,
        AXT_SMC_R1V04MLIIIS7S = 35u,
        AXT_SMC_R1V04MLIIIS7W = 36u,
        AXT_SMC_R1V04MLIIIRS2 = 37u,
        AXT_SMC_R1V04MLIIIS7_MD = 38u,
        AXT_SMC_R1V04MLIIIAZ = 39u,
        AXT_SMC_R1V04MLIIIPCON = 40u,
        AXT_SMC_R1V04MLIIIVPH_HE = 41u,
        /// <summary>
        /// In the 96–111 block each _R member is exactly 8 above its plain counterpart. For
        /// example, AXT_SIO_RDI32SIIIH is 99 and AXT_SIO_RDI32SIIIH_R is 107, so adding or
        /// subtracting 8 moves between the two within this range only.
        /// </summary>
        AXT_SMC_R1V04PM2QSIIIH = 96u,
        AXT_SMC_R1V04PM4QSIIIH = 97u,
        AXT_SIO_RCNT2SIIIH = 98u,
        AXT_SIO_RDI32SIIIH = 99u,
        AXT_SIO_RDO32SIIIH = 100u,
        AXT_SIO_RDB32SIIIH = 101u,
        AXT_SIO_RAI16SIIIH = 102u,
        AXT_SIO_RAO08SIIIH = 103u,
        AXT_SMC_R1V04PM2QSIIIH_R = 104u,
        AXT_SMC_R1V04PM4QSIIIH_R = 105u,
        AXT_SIO_RCNT2SIIIH_R = 106u,
        AXT_SIO_RDI32SIIIH_R = 107u,
        AXT_SIO_RDO32SIIIH_R = 108u,
        AXT_SIO_RDB32SIIIH_R = 109u,
        AXT_SIO_RAI16SIIIH_R = 110u,
        AXT_SIO_RAO08SIIIH_R = 111u,
        AXT_SIO_RDI32MLIII = 112u,
        AXT_SIO_RDO32MLIII = 113u,
        AXT_SIO_RDB32MLIII = 114u,
        AXT_SIO_RDI32MSMLIII = 115u,
        AXT_SIO_RDO32AMSMLIII = 116u,
        AXT_SIO_RDI32PMLIII = 117u,
        AXT_SIO_RDO32PMLIII = 118u,
        AXT_SIO_RDB32PMLIII = 119u,
        AXT_SIO_RDI16MLIII = 120u,
        AXT_SIO_UNDEFINEMLIII = 121u,
        AXT_SIO_RDI32MLIIISFA = 122u,
        AXT_SIO_RDO32MLIIISFA = 123u,
        AXT_SIO_RDB32MLIIISFA = 124u,
        AXT_SIO_RDB128MLIIIAI = 125u,
        AXT_SIO_RSIMPLEIOMLII = 126u,
        AXT_SIO_RDO16AMLIII = 127u,
        AXT_SIO_RDI16MLII = 128u,
        AXT_SIO_RDO16AMLII = 129u,
        AXT_SIO_RDO16BMLII = 130u,
        AXT_SIO_RDB96MLII = 131u,
        AXT_SIO_RDO32RTEX = 132u,
        AXT_SIO_RDI32RTEX = 133u,
        AXT_SIO_RDB32RTEX = 134u,
        AXT_SIO_RDO32RTEXNT1_D1 = 135u,
        AXT_SIO_RDI32RTEXNT1_D1 = 136u,
        AXT_SIO_RDB32RTEXNT1_D1 = 137u,
        AXT_SIO_RDO16BMLIII = 138u,
        AXT_SIO_RDB32ML2NT1 = 139u,
        AXT_SIO_RDB128YSMLIII = 140u,
        AXT_SIO_DI32_P = 146u,
        AXT_SIO_DO32T_P = 147u,
        AXT_SIO_RDB128MLII = 148u,
        AXT_SIO_RDI32 = 149u,
        AXT_SIO_RDO32 = 150u,
        AXT_SIO_DI32 = 151u,
        AXT_SIO_DO32P = 152u,
        AXT_SIO_DB32P = 153u,
        AXT_SIO_RDB32T = 154u,
        AXT_SIO_DO32T = 158u,
        AXT_SIO_DB32T = 159u,
        AXT_SIO_RAI16RB = 160u,
        AXT_SIO_AI4RB = 161u,
        AXT_SIO_AO4RB = 162u,
        AXT_SIO_AI16H = 163u,
        AXT_SIO_AO8H = 164u,
        AXT_SIO_AI16HB = 165u,
        AXT_SIO_AO2HB = 166u,
        AXT_SIO_RAI8RB = 167u,
        AXT_SIO_RAO4RB = 168u,
        AXT_SIO_RAI4MLII = 169u,
        AXT_SIO_RAO2MLII = 170u,
        AXT_SIO_RAVCI4MLII = 171u,
        AXT_SIO_RAVO2MLII = 172u,
        AXT_SIO_RACO2MLII = 173u,
        AXT_SIO_RATI4MLII = 174u,
        AXT_SIO_RARTDI4MLII = 175u,
        AXT_SIO_RCNT2MLII = 176u,
        AXT_SIO_CN2CH = 177u,
        AXT_SIO_RCNT2RTEX = 178u,
        AXT_SIO_RCNT2MLIII = 179u,
        AXT_SIO_RHPC4MLIII = 180u,
        AXT_SIO_RAI16RTEX = 192u,
        AXT_SIO_RAO08RTEX = 193u,
        AXT_SIO_RAI8MLIII = 194u,
        AXT_SIO_RAI16MLIII = 195u,
        AXT_SIO_RAO4MLIII = 196u,
        AXT_SIO_RAO8MLIII = 197u,
        AXT_SIO_RAVO4MLII = 198u,
        AXT_SIO_RAV04MLIII = 199u,
        AXT_SIO_RAVI4MLIII = 200u,
        AXT_SIO_RAI16MLIIISFA = 201u,
        AXT_SIO_RDB32MSMLIII = 202u,
        AXT_SIO_RAVI4MLII = 203u,
        AXT_SIO_RMEMORY_MLIII = 204u,
        AXT_SIO_RAVCI8MLII = 206u,
        AXT_SIO_RDB64MSMLIII = 208u,
        AXT_SIO_RDI16MSMLIII = 209u,
        AXT_COM_234R = 211u,
        AXT_COM_484R = 212u,
        AXT_COM_234IDS = 213u,
        AXT_COM_484IDS = 214u,
        AXT_SIO_AO4F = 215u,
        AXT_SIO_AI8F = 216u,
        AXT_SIO_AI8AO4F = 217u,
        AXT_SIO_HPC4 = 218u,
        /// <summary>
        /// The 225–231 block is contiguous. AXT_ECAT_UNKNOWN (231) is a separate value from
        /// AXT_UNKNOWN (0), so a test against AXT_UNKNOWN alone does not match it.
        /// </summary>
        AXT_ECAT_MOTION = 225u,
        AXT_ECAT_DIO = 226u,
        AXT_ECAT_AIO = 227u,
        AXT_ECAT_COM = 228u,
        AXT_ECAT_COUPLER = 229u,
        AXT_ECAT_CNT = 230u,
        AXT_ECAT_UNKNOWN = 231u,
        /// <summary>
        /// This value is separate from AXT_SMC_4V04 (6), so the two names never compare equal.
        /// </summary>
        AXT_SMC_4V04_A = 234u,
        /// <summary>
        /// The 235–237 and 245–246 pairs are each contiguous, with 238–244 left unnamed between
        /// them.
        /// </summary>
        AXT_VIRTUAL_MOTION = 235u,
        AXT_VIRTUAL_DIO = 236u,
        AXT_VIRTUAL_AIO = 237u,
        AXT_EXDEV_DIO = 245u,
        AXT_EXDEV_AIO = 246u,
        AXT_SMC_UNI60B_RTEX = 247u,
    }

    /// <summary>
    /// POS_ABS_MODE is zero, so a field of this type that is never set reads as absolute mode.
    /// </summary>
    public enum AXT_MOTION_ABSREL : uint
    {
        POS_ABS_MODE = 0u,
        POS_REL_MODE = 1u,
        POS_ABS_LONG_MODE = 2u,
    }

    /// <summary>
    /// UNIT_SEC2 is zero and is therefore the default for an unset field.
    /// </summary>
    public enum AXT_MOTION_ACC_UNIT : uint
    {
        UNIT_SEC2 = 0u,
        SEC = 1u,
    }

    /// <summary>
    /// The three modes are 0–2. CONTI_NODE_VELOCITY is the zero default.
    /// </summary>
    public enum AXT_MOTION_CONTISTART_NODE : uint
    {
        CONTI_NODE_VELOCITY = 0u,
        CONTI_NODE_MANUAL = 1u,
        CONTI_NODE_AUTO = 2u,
    }

    /// <summary>
    /// Only two values exist, so any uint above 1 casts to an unnamed value.
    /// </summary>
    public enum AXT_MOTION_DETECT_DOWN_START_POINT : uint
    {
        AutoDetect = 0u,
        RestPulse = 1u,
    }

    /// <summary>
    /// The low bit and the second bit split these four cases. value &amp; 1 is 0 for the down-edge
    /// or low-level members and 1 for the up-edge or high-level ones. value &amp; 2 is nonzero only
    /// for the two LEVEL members. For example, SIGNAL_HIGH_LEVEL is 3 = 2 | 1.
    /// </summary>
    public enum AXT_MOTION_EDGE : uint
    {
        SIGNAL_DOWN_EDGE = 0u,
        SIGNAL_UP_EDGE = 1u,
        SIGNAL_LOW_LEVEL = 2u,
        SIGNAL_HIGH_LEVEL = 3u,
    }

    /// <summary>
    /// Each Reverse member is its Obverse member plus 4, so bit 2 picks the side and the low two
    /// bits pick the mode. For example, ObverseSqr2Mode 2 | 4 = 6 = ReverseSqr2Mode.
    /// </summary>
    public enum AXT_MOTION_EXTERNAL_COUNTER_INPUT : uint
    {
        ObverseUpDownMode = 0u,
        ObverseSqr1Mode = 1u,
        ObverseSqr2Mode = 2u,
        ObverseSqr4Mode = 3u,
        ReverseUpDownMode = 4u,
        ReverseSqr1Mode = 5u,
        ReverseSqr2Mode = 6u,
        ReverseSqr4Mode = 7u,
    }

    /// <summary>
    /// FUNC_RETURN_IMMEDIATE is zero and so is the value an unset field holds.
    /// </summary>
    public enum AXT_MOTION_FUNC_RETURN_MODE_DEF : uint
    {
        FUNC_RETURN_IMMEDIATE = 0u,
        FUNC_RETURN_BLOCKING = 1u,
        FUNC_RETURN_NON_BLOCKING = 2u,
    }

    /// <summary>
    /// Each member's numeric value is one less than the digit in its name. CRC_SELECT3 is 2, so
    /// converting a one-based selection means subtracting 1 before the cast.
    /// </summary>
    public enum AXT_MOTION_HOME_CRC_SELECT : uint
    {
        CRC_SELECT1 = 0u,
        CRC_SELECT2 = 1u,
        CRC_SELECT3 = 2u,
        CRC_SELECT4 = 3u,
    }

    /// <summary>
    /// Members 0–7 have the same names and values as AXT_MOTION_QIDETECT_DESTINATION_SIGNAL without
    /// its Signal_ prefix, so casting between the two enums keeps the meaning for 0–7. UniInput04
    /// (8) and UniInput05 (9) have no counterpart there.
    /// </summary>
    public enum AXT_MOTION_HOME_DETECT : uint
    {
        PosEndLimit = 0u,
        NegEndLimit = 1u,
        PosSloLimit = 2u,
        NegSloLimit = 3u,
        HomeSensor = 4u,
        EncodZPhase = 5u,
        UniInput02 = 6u,
        UniInput03 = 7u,
        UniInput04 = 8u,
        UniInput05 = 9u,
    }

    /// <summary>
    /// Every HOME_ERR_ member is 16 or above, and the other three members are below 16, so by value
    /// alone a result of 16 or more is one of the error names. Codes 16–24 are consecutive, then
    /// 32, 48, 64 and 255 stand apart. A zeroed field reads HOME_RESERVED, not HOME_SUCCESS.
    /// </summary>
    public enum AXT_MOTION_HOME_RESULT : uint
    {
        HOME_RESERVED = 0u,
        HOME_SUCCESS = 1u,
        HOME_SEARCHING = 2u,
        HOME_ERR_GNT_RANGE = 16u,
        HOME_ERR_USER_BREAK = 17u,
        HOME_ERR_VELOCITY = 18u,
        HOME_ERR_AMP_FAULT = 19u,
        HOME_ERR_NEG_LIMIT = 20u,
        HOME_ERR_POS_LIMIT = 21u,
        HOME_ERR_NOT_DETECT = 22u,
        HOME_ERR_SETTING = 23u,
        HOME_ERR_SERVO_OFF = 24u,
        HOME_ERR_TIMEOUT = 32u,
        HOME_ERR_FUNCALL = 48u,
        HOME_ERR_COUPLING = 64u,
        HOME_ERR_UNKNOWN = 255u,
    }

    /// <summary>
    /// The members start at 16 and run to 19. The default value 0 of this type is not a member, so
    /// an unassigned field holds an unnamed value.
    /// </summary>
    public enum AXT_MOTION_INPUT_FILTER_SIGNAL_DEF : uint
    {
        END_LIMIT = 16u,
        INP_ALARM = 17u,
        UIN_00_01 = 18u,
        UIN_02_04 = 19u,
    }

    /// <summary>
    /// Each value equals the digit in its name: (AXT_MOTION_INTERPOLATION_AXIS)3 is
    /// INTERPOLATION_AXIS3. Zero, the default, is not a member, and neither is 1 or anything above
    /// 4.
    /// </summary>
    public enum AXT_MOTION_INTERPOLATION_AXIS : uint
    {
        INTERPOLATION_AXIS2 = 2u,
        INTERPOLATION_AXIS3 = 3u,
        INTERPOLATION_AXIS4 = 4u,
    }

    /// <summary>
    /// Values 0–7 are the Negative or Down edge cases and 8–15 the Positive or Up edge cases of the
    /// same eight signals in the same order. Adding 8 switches edge: PSlmNegativeEdge 2 + 8 = 10 =
    /// PSlmPositiveEdge. The signal order differs from AXT_MOTION_QIDETECT_DESTINATION_SIGNAL, so
    /// values do not carry over between the two.
    /// </summary>
    public enum AXT_MOTION_IPDETECT_DESTINATION_SIGNAL : uint
    {
        PElmNegativeEdge = 0u,
        NElmNegativeEdge = 1u,
        PSlmNegativeEdge = 2u,
        NSlmNegativeEdge = 3u,
        In0DownEdge = 4u,
        In1DownEdge = 5u,
        In2DownEdge = 6u,
        In3DownEdge = 7u,
        PElmPositiveEdge = 8u,
        NElmPositiveEdge = 9u,
        PSlmPositiveEdge = 10u,
        NSlmPositiveEdge = 11u,
        In0UpEdge = 12u,
        In1UpEdge = 13u,
        In2UpEdge = 14u,
        In3UpEdge = 15u,
    }

    /// <summary>
    /// Each member is one bit, bits 0–19, meant to be ORed into or masked out of a status word. For
    /// example, a raw word 265 = 256 + 8 + 1 contains IPDRIVE_STATUS_DRIVE_DIRECTION,
    /// IPDRIVE_STATUS_UP and IPDRIVE_STATUS_BUSY. There is no [Flags] attribute, so ToString on
    /// such a combination prints the number rather than the names. No member is zero.
    /// </summary>
    public enum AXT_MOTION_IPDRIVE_STATUS : uint
    {
        IPDRIVE_STATUS_BUSY = 1u,
        IPDRIVE_STATUS_DOWN = 2u,
        IPDRIVE_STATUS_CONST = 4u,
        IPDRIVE_STATUS_UP = 8u,
        IPDRIVE_STATUS_ICL = 16u,
        IPDRIVE_STATUS_ICG = 32u,
        IPDRIVE_STATUS_ECL = 64u,
        IPDRIVE_STATUS_ECG = 128u,
        IPDRIVE_STATUS_DRIVE_DIRECTION = 256u,
        IPDRIVE_STATUS_COMMAND_BUSY = 512u,
        IPDRIVE_STATUS_PRESET_DRIVING = 1024u,
        IPDRIVE_STATUS_CONTINUOUS_DRIVING = 2048u,
        IPDRIVE_STATUS_SIGNAL_SEARCH_DRIVING = 4096u,
        IPDRIVE_STATUS_ORG_SEARCH_DRIVING = 8192u,
        IPDRIVE_STATUS_MPG_DRIVING = 16384u,
        IPDRIVE_STATUS_SENSOR_DRIVING = 32768u,
        IPDRIVE_STATUS_L_C_INTERPOLATION = 65536u,
        IPDRIVE_STATUS_PATTERN_INTERPOLATION = 131072u,
        IPDRIVE_STATUS_INTERRUPT_BANK1 = 262144u,
        IPDRIVE_STATUS_INTERRUPT_BANK2 = 524288u,
    }

    /// <summary>
    /// Bits 0–15 only, so every combination fits in 16 bits; test a word with (word &amp;
    /// (uint)member) != 0.
    /// </summary>
    public enum AXT_MOTION_IPEND_STATUS : uint
    {
        IPEND_STATUS_SLM = 1u,
        IPEND_STATUS_ELM = 2u,
        IPEND_STATUS_SSTOP_SIGNAL = 4u,
        IPEND_STATUS_ESTOP_SIGANL = 8u,
        IPEND_STATUS_SSTOP_COMMAND = 16u,
        IPEND_STATUS_ESTOP_COMMAND = 32u,
        IPEND_STATUS_ALARM_SIGNAL = 64u,
        IPEND_STATUS_DATA_ERROR = 128u,
        IPEND_STATUS_DEVIATION_ERROR = 256u,
        IPEND_STATUS_ORIGIN_DETECT = 512u,
        IPEND_STATUS_SIGNAL_DETECT = 1024u,
        IPEND_STATUS_PRESET_PULSE_DRIVE = 2048u,
        IPEND_STATUS_SENSOR_PULSE_DRIVE = 4096u,
        IPEND_STATUS_LIMIT = 8192u,
        IPEND_STATUS_SOFTLIMIT = 16384u,
        IPEND_STATUS_INTERPOLATION_DRIVE = 32768u,
    }

    /// <summary>
    /// IPINTBANK1_DONTUSE is zero and the rest occupy bits 0–31. IPINTBANK1_USERDEFINE4 is
    /// 2147483648, bit 31, which fits only because the backing type is uint. Converting it to int
    /// gives a negative number unchecked and throws in a checked context.
    /// </summary>
    public enum AXT_MOTION_IPINTERRUPT_BANK1 : uint
    {
        IPINTBANK1_DONTUSE = 0u,
        IPINTBANK1_DRIVE_END = 1u,
        IPINTBANK1_ICG = 2u,
        IPINTBANK1_ICE = 4u,
        IPINTBANK1_ICL = 8u,
        IPINTBANK1_ECG = 16u,
        IPINTBANK1_ECE = 32u,
        IPINTBANK1_ECL = 64u,
        IPINTBANK1_SCRQEMPTY = 128u,
        IPINTBANK1_CAPRQEMPTY = 256u,
        IPINTBANK1_SCRREG1EXE = 512u,
        IPINTBANK1_SCRREG2EXE = 1024u,
        IPINTBANK1_SCRREG3EXE = 2048u,
        IPINTBANK1_CAPREG1EXE = 4096u,
        IPINTBANK1_CAPREG2EXE = 8192u,
        IPINTBANK1_CAPREG3EXE = 16384u,
        IPINTBANK1_INTGGENCMD = 32768u,
        IPINTBANK1_DOWN = 65536u,
        IPINTBANK1_CONT = 131072u,
        IPINTBANK1_UP = 262144u,
        IPINTBANK1_SIGNALDETECTED = 524288u,
        IPINTBANK1_SP23E = 1048576u,
        IPINTBANK1_SP12E = 2097152u,
        IPINTBANK1_SPE = 4194304u,
        IPINTBANK1_INCEICM = 8388608u,
        IPINTBANK1_SCRQEXE = 16777216u,
        IPINTBANK1_CAPQEXE = 33554432u,
        IPINTBANK1_SLM = 67108864u,
        IPINTBANK1_ELM = 134217728u,
        IPINTBANK1_USERDEFINE1 = 268435456u,
        IPINTBANK1_USERDEFINE2 = 536870912u,
        IPINTBANK1_USERDEFINE3 = 1073741824u,
        IPINTBANK1_USERDEFINE4 = 2147483648u,
    }

    /// <summary>
    /// IPINTBANK2_DONTUSE is zero, and the other members use bits 0–24.
    /// </summary>
    public enum AXT_MOTION_IPINTERRUPT_BANK2 : uint
    {
        IPINTBANK2_DONTUSE = 0u,
        IPINTBANK2_L_C_INP_Q_EMPTY = 1u,
        IPINTBANK2_P_INP_Q_EMPTY = 2u,
        IPINTBANK2_ALARM_ERROR = 4u,
        IPINTBANK2_INPOSITION = 8u,
        IPINTBANK2_MARK_SIGNAL_HIGH = 16u,
        IPINTBANK2_SSTOP_SIGNAL = 32u,
        IPINTBANK2_ESTOP_SIGNAL = 64u,
        IPINTBANK2_SYNC_ACTIVATED = 128u,
        IPINTBANK2_TRIGGER_ENABLE = 256u,
        IPINTBANK2_EXCNTCLR = 512u,
        /// <summary>
        /// If the five FSTCOMPARE_RESULT bits are read together as one number, (word &gt;&gt; 10)
        /// &amp; 31 extracts them. For example, 1024 | 4096 gives 5120 &gt;&gt; 10 = 5.
        /// </summary>
        IPINTBANK2_FSTCOMPARE_RESULT_BIT0 = 1024u,
        IPINTBANK2_FSTCOMPARE_RESULT_BIT1 = 2048u,
        IPINTBANK2_FSTCOMPARE_RESULT_BIT2 = 4096u,
        IPINTBANK2_FSTCOMPARE_RESULT_BIT3 = 8192u,
        IPINTBANK2_FSTCOMPARE_RESULT_BIT4 = 16384u,
        /// <summary>
        /// The SNDCOMPARE_RESULT bits sit at 15–19, so (word &gt;&gt; 15) &amp; 31 reads them the
        /// same way. For example, 32768 | 65536 gives 3.
        /// </summary>
        IPINTBANK2_SNDCOMPARE_RESULT_BIT0 = 32768u,
        IPINTBANK2_SNDCOMPARE_RESULT_BIT1 = 65536u,
        IPINTBANK2_SNDCOMPARE_RESULT_BIT2 = 131072u,
        IPINTBANK2_SNDCOMPARE_RESULT_BIT3 = 262144u,
        IPINTBANK2_SNDCOMPARE_RESULT_BIT4 = 524288u,
        IPINTBANK2_L_C_INP_Q_LESS_4 = 1048576u,
        IPINTBANK2_P_INP_Q_LESS_4 = 2097152u,
        IPINTBANK2_XSYNC_ACTIVATED = 4194304u,
        IPINTBANK2_YSYNC_ACTIVATED = 8388608u,
        IPINTBANK2_P_INP_END_BY_END_PATTERN = 16777216u,
    }

    /// <summary>
    /// Single bits 0–14. A level word can be tested member by member with AND, and there is no zero
    /// member.
    /// </summary>
    public enum AXT_MOTION_IPMECHANICAL_SIGNAL : uint
    {
        IPMECHANICAL_PELM_LEVEL = 1u,
        IPMECHANICAL_NELM_LEVEL = 2u,
        IPMECHANICAL_PSLM_LEVEL = 4u,
        IPMECHANICAL_NSLM_LEVEL = 8u,
        IPMECHANICAL_ALARM_LEVEL = 16u,
        IPMECHANICAL_INP_LEVEL = 32u,
        IPMECHANICAL_ENC_DOWN_LEVEL = 64u,
        IPMECHANICAL_ENC_UP_LEVEL = 128u,
        IPMECHANICAL_EXMP_LEVEL = 256u,
        IPMECHANICAL_EXPP_LEVEL = 512u,
        IPMECHANICAL_MARK_LEVEL = 1024u,
        IPMECHANICAL_SSTOP_LEVEL = 2048u,
        IPMECHANICAL_ESTOP_LEVEL = 4096u,
        IPMECHANICAL_SYNC_LEVEL = 8192u,
        IPMECHANICAL_MODE8_16_LEVEL = 16384u,
    }

    /// <summary>
    /// LOW is the zero default. The values pair up as 0/1 and 2/3, so a uint above 3 is not a
    /// member.
    /// </summary>
    public enum AXT_MOTION_LEVEL_MODE : uint
    {
        LOW = 0u,
        HIGH = 1u,
        UNUSED = 2u,
        USED = 3u,
    }

    /// <summary>
    /// DIR_CCW is zero, so an unset direction field reads counter-clockwise.
    /// </summary>
    public enum AXT_MOTION_MOVE_DIR : uint
    {
        DIR_CCW = 0u,
        DIR_CW = 1u,
    }

    /// <summary>
    /// As with the counter-input modes, bit 2 separates the DIFF group (0–3) from the LEVEL group
    /// (4–7), and the low two bits match across groups. For example, MPG_DIFF_TWO_PHASE_2X 2 | 4 =
    /// 6 = MPG_LEVEL_TWO_PHASE_2X.
    /// </summary>
    public enum AXT_MOTION_MPG_INPUT_METHOD : uint
    {
        MPG_DIFF_ONE_PHASE = 0u,
        MPG_DIFF_TWO_PHASE_1X = 1u,
        MPG_DIFF_TWO_PHASE_2X = 2u,
        MPG_DIFF_TWO_PHASE_4X = 3u,
        MPG_LEVEL_ONE_PHASE = 4u,
        MPG_LEVEL_TWO_PHASE_1X = 5u,
        MPG_LEVEL_TWO_PHASE_2X = 6u,
        MPG_LEVEL_TWO_PHASE_4X = 7u,
    }

    /// <summary>
    /// OVERRIDE_POS_START is zero and therefore the default.
    /// </summary>
    public enum AXT_MOTION_OVERRIDE_MODE : uint
    {
        OVERRIDE_POS_START = 0u,
        OVERRIDE_POS_END = 1u,
    }

    /// <summary>
    /// POSITION_LIMIT is the zero default of the two values.
    /// </summary>
    public enum AXT_MOTION_POS_TYPE : uint
    {
        POSITION_LIMIT = 0u,
        POSITION_BOUND = 1u,
    }

    /// <summary>
    /// Five profile modes 0–4. SYM_TRAPEZOIDE_MODE is what an unset field holds.
    /// </summary>
    public enum AXT_MOTION_PROFILE_MODE : uint
    {
        SYM_TRAPEZOIDE_MODE = 0u,
        ASYM_TRAPEZOIDE_MODE = 1u,
        QUASI_S_CURVE_MODE = 2u,
        SYM_S_CURVE_MODE = 3u,
        ASYM_S_CURVE_MODE = 4u,
    }

    /// <summary>
    /// PRIORITY_VELOCITY is zero and thus the default.
    /// </summary>
    public enum AXT_MOTION_PROFILE_PRIORITY : uint
    {
        PRIORITY_VELOCITY = 0u,
        PRIORITY_ACCELTIME = 1u,
    }

    /// <summary>
    /// Ten output modes 0–9. Values 0–3 carry the One prefix, 4–7 the Two prefix, and 8–9 the
    /// TwoPhase names.
    /// </summary>
    public enum AXT_MOTION_PULSE_OUTPUT : uint
    {
        OneHighLowHigh = 0u,
        OneHighHighLow = 1u,
        OneLowLowHigh = 2u,
        OneLowHighLow = 3u,
        TwoCcwCwHigh = 4u,
        TwoCcwCwLow = 5u,
        TwoCwCcwHigh = 6u,
        TwoCwCcwLow = 7u,
        TwoPhase = 8u,
        TwoPhaseReverse = 9u,
    }

    /// <summary>
    /// Same values and order as members 0–7 of AXT_MOTION_HOME_DETECT, with a Signal_ prefix.
    /// </summary>
    public enum AXT_MOTION_QIDETECT_DESTINATION_SIGNAL : uint
    {
        Signal_PosEndLimit = 0u,
        Signal_NegEndLimit = 1u,
        Signal_PosSloLimit = 2u,
        Signal_NegSloLimit = 3u,
        Signal_HomeSensor = 4u,
        Signal_EncodZPhase = 5u,
        Signal_UniInput02 = 6u,
        Signal_UniInput03 = 7u,
    }

    /// <summary>
    /// Generic numbered bits: QIDRIVE_STATUS_n equals 1 &lt;&lt; n for n from 0 to 26. For example,
    /// QIDRIVE_STATUS_5 is 32. No member is zero.
    /// </summary>
    public enum AXT_MOTION_QIDRIVE_STATUS : uint
    {
        QIDRIVE_STATUS_0 = 1u,
        QIDRIVE_STATUS_1 = 2u,
        QIDRIVE_STATUS_2 = 4u,
        QIDRIVE_STATUS_3 = 8u,
        QIDRIVE_STATUS_4 = 16u,
        QIDRIVE_STATUS_5 = 32u,
        QIDRIVE_STATUS_6 = 64u,
        QIDRIVE_STATUS_7 = 128u,
        QIDRIVE_STATUS_8 = 256u,
        QIDRIVE_STATUS_9 = 512u,
        QIDRIVE_STATUS_10 = 1024u,
        QIDRIVE_STATUS_11 = 2048u,
        QIDRIVE_STATUS_12 = 4096u,
        QIDRIVE_STATUS_13 = 8192u,
        QIDRIVE_STATUS_14 = 16384u,
        QIDRIVE_STATUS_15 = 32768u,
        QIDRIVE_STATUS_16 = 65536u,
        QIDRIVE_STATUS_17 = 131072u,
        QIDRIVE_STATUS_18 = 262144u,
        QIDRIVE_STATUS_19 = 524288u,
        QIDRIVE_STATUS_20 = 1048576u,
        QIDRIVE_STATUS_21 = 2097152u,
        QIDRIVE_STATUS_22 = 4194304u,
        QIDRIVE_STATUS_23 = 8388608u,
        QIDRIVE_STATUS_24 = 16777216u,
        QIDRIVE_STATUS_25 = 33554432u,
        QIDRIVE_STATUS_26 = 67108864u,
    }

    /// <summary>
    /// Bits 0–31 are all named, so QIEND_STATUS_n is 1 &lt;&lt; n. A word with every member set is
    /// 4294967295, uint.MaxValue.
    /// </summary>
    public enum AXT_MOTION_QIEND_STATUS : uint
    {
        QIEND_STATUS_0 = 1u,
        QIEND_STATUS_1 = 2u,
        QIEND_STATUS_2 = 4u,
        QIEND_STATUS_3 = 8u,
        QIEND_STATUS_4 = 16u,
        QIEND_STATUS_5 = 32u,
        QIEND_STATUS_6 = 64u,
        QIEND_STATUS_7 = 128u,
        QIEND_STATUS_8 = 256u,
        QIEND_STATUS_9 = 512u,
        QIEND_STATUS_10 = 1024u,
        QIEND_STATUS_11 = 2048u,
        QIEND_STATUS_12 = 4096u,
        QIEND_STATUS_13 = 8192u,
        QIEND_STATUS_14 = 16384u,
        QIEND_STATUS_15 = 32768u,
        QIEND_STATUS_16 = 65536u,
        QIEND_STATUS_17 = 131072u,
        QIEND_STATUS_18 = 262144u,
        QIEND_STATUS_19 = 524288u,
        QIEND_STATUS_20 = 1048576u,
        QIEND_STATUS_21 = 2097152u,
        QIEND_STATUS_22 = 4194304u,
        QIEND_STATUS_23 = 8388608u,
        QIEND_STATUS_24 = 16777216u,
        QIEND_STATUS_25 = 33554432u,
        QIEND_STATUS_26 = 67108864u,
        QIEND_STATUS_27 = 134217728u,
        QIEND_STATUS_28 = 268435456u,
        QIEND_STATUS_29 = 536870912u,
        QIEND_STATUS_30 = 1073741824u,
        QIEND_STATUS_31 = 2147483648u,
    }

    /// <summary>
    /// QIINTBANK1_DISABLE is zero, and QIINTBANK1_n equals 1 &lt;&lt; n for n from 0 to 31. Bit 31
    /// again needs the uint backing.
    /// </summary>
    public enum AXT_MOTION_QIINTERRUPT_BANK1 : uint
    {
        QIINTBANK1_DISABLE = 0u,
        QIINTBANK1_0 = 1u,
        QIINTBANK1_1 = 2u,
        QIINTBANK1_2 = 4u,
        QIINTBANK1_3 = 8u,
        QIINTBANK1_4 = 16u,
        QIINTBANK1_5 = 32u,
        QIINTBANK1_6 = 64u,
        QIINTBANK1_7 = 128u,
        QIINTBANK1_8 = 256u,
        QIINTBANK1_9 = 512u,
        QIINTBANK1_10 = 1024u,
        QIINTBANK1_11 = 2048u,
        QIINTBANK1_12 = 4096u,
        QIINTBANK1_13 = 8192u,
        QIINTBANK1_14 = 16384u,
        QIINTBANK1_15 = 32768u,
        QIINTBANK1_16 = 65536u,
        QIINTBANK1_17 = 131072u,
        QIINTBANK1_18 = 262144u,
        QIINTBANK1_19 = 524288u,
        QIINTBANK1_20 = 1048576u,
        QIINTBANK1_21 = 2097152u,
        QIINTBANK1_22 = 4194304u,
        QIINTBANK1_23 = 8388608u,
        QIINTBANK1_24 = 16777216u,
        QIINTBANK1_25 = 33554432u,
        QIINTBANK1_26 = 67108864u,
        QIINTBANK1_27 = 134217728u,
        QIINTBANK1_28 = 268435456u,
        QIINTBANK1_29 = 536870912u,
        QIINTBANK1_30 = 1073741824u,
        QIINTBANK1_31 = 2147483648u,
    }

    /// <summary>
    /// Laid out exactly like AXT_MOTION_QIINTERRUPT_BANK1: zero for DISABLE, then 1 &lt;&lt; n for
    /// n from 0 to 31.
    /// </summary>
    public enum AXT_MOTION_QIINTERRUPT_BANK2 : uint
    {
        QIINTBANK2_DISABLE = 0u,
        QIINTBANK2_0 = 1u,
        QIINTBANK2_1 = 2u,
        QIINTBANK2_2 = 4u,
        QIINTBANK2_3 = 8u,
        QIINTBANK2_4 = 16u,
        QIINTBANK2_5 = 32u,
        QIINTBANK2_6 = 64u,
        QIINTBANK2_7 = 128u,
        QIINTBANK2_8 = 256u,
        QIINTBANK2_9 = 512u,
        QIINTBANK2_10 = 1024u,
        QIINTBANK2_11 = 2048u,
        QIINTBANK2_12 = 4096u,
        QIINTBANK2_13 = 8192u,
        QIINTBANK2_14 = 16384u,
        QIINTBANK2_15 = 32768u,
        QIINTBANK2_16 = 65536u,
        QIINTBANK2_17 = 131072u,
        QIINTBANK2_18 = 262144u,
        QIINTBANK2_19 = 524288u,
        QIINTBANK2_20 = 1048576u,
        QIINTBANK2_21 = 2097152u,
        QIINTBANK2_22 = 4194304u,
        QIINTBANK2_23 = 8388608u,
        QIINTBANK2_24 = 16777216u,
        QIINTBANK2_25 = 33554432u,
        QIINTBANK2_26 = 67108864u,
        QIINTBANK2_27 = 134217728u,
        QIINTBANK2_28 = 268435456u,
        QIINTBANK2_29 = 536870912u,
        QIINTBANK2_30 = 1073741824u,
        QIINTBANK2_31 = 2147483648u,
    }

    /// <summary>
    /// Single bits 0–17. The order of signals differs from AXT_MOTION_IPMECHANICAL_SIGNAL, so the
    /// same bit does not mean the same name in both enums. For example, 64 is
    /// QIMECHANICAL_ESTOP_LEVEL here but IPMECHANICAL_ENC_DOWN_LEVEL there.
    /// </summary>
    public enum AXT_MOTION_QIMECHANICAL_SIGNAL : uint
    {
        QIMECHANICAL_PELM_LEVEL = 1u,
        QIMECHANICAL_NELM_LEVEL = 2u,
        QIMECHANICAL_PSLM_LEVEL = 4u,
        QIMECHANICAL_NSLM_LEVEL = 8u,
        QIMECHANICAL_ALARM_LEVEL = 16u,
        QIMECHANICAL_INP_LEVEL = 32u,
        QIMECHANICAL_ESTOP_LEVEL = 64u,
        QIMECHANICAL_ORG_LEVEL = 128u,
        QIMECHANICAL_ZPHASE_LEVEL = 256u,
        QIMECHANICAL_ECUP_LEVEL = 512u,
        QIMECHANICAL_ECDN_LEVEL = 1024u,
        QIMECHANICAL_EXPP_LEVEL = 2048u,
        QIMECHANICAL_EXMP_LEVEL = 4096u,
        QIMECHANICAL_SQSTR1_LEVEL = 8192u,
        QIMECHANICAL_SQSTR2_LEVEL = 16384u,
        QIMECHANICAL_SQSTP1_LEVEL = 32768u,
        QIMECHANICAL_SQSTP2_LEVEL = 65536u,
        QIMECHANICAL_MODE_LEVEL = 131072u,
    }

    /// <summary>
    /// SHORT_DISTANCE is zero and therefore the default.
    /// </summary>
    public enum AXT_MOTION_RADIUS_DISTANCE : uint
    {
        SHORT_DISTANCE = 0u,
        LONG_DISTANCE = 1u,
    }

    /// <summary>
    /// COMMAND is zero, so an unset selection reads COMMAND.
    /// </summary>
    public enum AXT_MOTION_SELECTION : uint
    {
        COMMAND = 0u,
        ACTUAL = 1u,
    }

    /// <summary>
    /// Each value is one less than the digit in its name: SENSOR_METHOD3 is 2.
    /// </summary>
    public enum AXT_MOTION_SENSOR_INPUT_METHOD : uint
    {
        SENSOR_METHOD1 = 0u,
        SENSOR_METHOD2 = 1u,
        SENSOR_METHOD3 = 2u,
    }

    /// <summary>
    /// INACTIVE is the zero default.
    /// </summary>
    public enum AXT_MOTION_SIGNAL_LEVEL : uint
    {
        INACTIVE = 0u,
        ACTIVE = 1u,
    }

    /// <summary>
    /// EMERGENCY_STOP is zero, so a zero-initialised field of this type selects EMERGENCY_STOP, not
    /// SLOWDOWN_STOP.
    /// </summary>
    public enum AXT_MOTION_STOPMODE : uint
    {
        EMERGENCY_STOP = 0u,
        SLOWDOWN_STOP = 1u,
    }

    /// <summary>
    /// PERIOD_MODE is zero and thus the value an unset field holds.
    /// </summary>
    public enum AXT_MOTION_TRIGGER_MODE : uint
    {
        PERIOD_MODE = 0u,
        ABS_POS_MODE = 1u,
    }
}
