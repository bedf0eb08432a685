/*
 * Gives names to raw unsigned codes: existence and true/false flags, board type identifiers,
 * digital I/O edge and on/off states, and event message numbers. Each enum is backed by uint, so a
 * member and its number can be cast back and forth, and changing a number changes which name a raw
 * value maps to.
 */
namespace AuroraEngine {
    public enum AXT_EXISTENCE : uint
    {
        STATUS_NOTEXIST = 0,
        STATUS_EXIST = 1
    }

    /// <summary>
    /// FALSE and TRUE are enum members, not C# bool, so a conditional must compare against
    /// AXT_BOOLEAN.TRUE.
    /// </summary>
    public enum AXT_BOOLEAN : uint
    {
        FALSE = 0,
        TRUE = 1
        
    }

    /// <summary>
    /// Codes leave gaps (12 to 66 unused) and are not listed in numeric order, e.g. 82 comes before
    /// 67; an unlisted code casts to an unnamed value, not to AXT_UNKNOWN.
    /// </summary>
    public enum AXT_BASE_BOARD : uint
    {
        AXT_UNKNOWN = 0,
        AXT_BIHR = 1,
        AXT_BIFR = 2,
        AXT_BPHR = 3,
        AXT_BPFR = 4,
        AXT_BV3R = 5,
        AXT_BV6R = 6,
        AXT_BC3R = 7,
        AXT_BC6R = 8,
        AXT_BEHR = 9,
        AXT_BEFR = 10,
        AXT_BEHD = 11,
        AXT_FMNSH4D = 82,
        AXT_PCI_DI64R = 67,
        AXT_PCIE_DI64R = 68,
        AXT_PCI_DO64R = 83,
        AXT_PCIE_DO64R = 84,
        AXT_PCI_DB64R = 99,
        AXT_PCIE_DB64R = 100,
        AXT_BPFR_COM = 112,
        AXT_PCIN204 = 130,
        AXT_BPHD = 131,
        AXT_PCIN404 = 132,
        AXT_PCIN804 = 133,
        AXT_PCIEN804 = 134,
        AXT_PCIEN404 = 135,
        AXT_PCI_AIO1602HR = 147,
        AXT_PCI_R1604 = 193,
        AXT_PCI_R3204 = 194,
        AXT_PCI_R32IO = 195,
        AXT_PCI_REV2 = 196,
        AXT_PCI_R1604MLII = 197,
        AXT_PCI_R0804MLII = 198,
        AXT_PCI_Rxx00MLIII = 199,
        AXT_PCIE_Rxx00MLIII = 200,
        AXT_PCP2_Rxx00MLIII = 201,
        AXT_PCI_R1604SIIIH = 202,
        AXT_PCI_R32IOEV = 203,
        AXT_PCIE_R0804RTEX = 204,
        AXT_PCIE_R1604RTEX = 205,
        AXT_PCIE_R2404RTEX = 206,
        AXT_PCIE_R3204RTEX = 207,
        AXT_PCIE_Rxx04SIIIH = 208,
        AXT_PCIE_Rxx00SIIIH = 209,
        AXT_ETHERCAT_RTOSV5 = 210,
        AXT_PCI_Nx04_A = 211,
        AXT_PCI_R3200MLIII_IO = 212,
        AXT_PCIE_Rxx05MLIII = 213,
        AXT_PCIE_Rxx05SIIIH = 214,
        AXT_PCIE_Rxx05RTEX = 215,
        AXT_PCIE_Rxx05ECAT = 216,
        AXT_PCI_Rxx05MLIII = 217,
        AXT_PCI_Rxx05SIIIH = 218,
        AXT_PCI_Rxx05RTEX = 219,
        AXT_PCI_Rxx05ECAT = 220,
        AXT_VIRTUAL_BOARD = 221,
        AXT_PCIE_Rxx05ECAT_E = 222,
        AXT_EXDEV_BOARD = 223
       
    }
    public enum AXT_DIO_EDGE : uint
    {
        DOWN_EDGE = 0,
        UP_EDGE = 1
        
    }

    public enum AXT_DIO_STATE : uint
    {
        OFF_STATE = 0,
        ON_STATE = 1
        
    }


    public enum AXT_EVENT : uint
    {
        //////
        // Define window message for events
        ///
        WM_USER = 1024,
        /// <summary>
        /// 2025 is WM_USER + 1001, above the WM_USER base that Windows reserves for
        /// application-defined messages.
        /// </summary>
        WM_AXL_INTERRUPT = 2025,
        
    }

}
