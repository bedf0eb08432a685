/// <summary>
/// Declares uint-backed enums that name numeric codes for analog I/O events, external and FIFO
/// status, FIFO-full handling, interrupt masks and trigger modes; none of them holds logic.
/// </summary>
public enum AXT_AIO_EVENT_MASK : uint
{
    /// <summary>
    /// These values are distinct powers of two, so several of them can be OR-ed together into one
    /// uint mask.
    /// </summary>
    DATA_EMPTY = 1,
    DATA_MANY = 2,
    DATA_SMAL = 4,
    DATA_FULL = 8,
}

public enum AXT_AIO_EVENT_MODE : uint
{
    AIO_EVENT_DATA_RESET = 0,
    AIO_EVENT_DATA_UPPER = 1,
    AIO_EVENT_DATA_LOWER = 2,
    AIO_EVENT_DATA_FULL = 3,
    AIO_EVENT_DATA_EMPTY = 4,
}

public enum AXT_AIO_EXTERNAL_STATUS : uint
{
    EXTERNAL_DATA_DONE = 0,
    EXTERNAL_DATA_FINE = 1,
    EXTERNAL_DATA_HALF = 2,
    EXTERNAL_DATA_FULL = 3,
    EXTERNAL_COMPLETE = 4,
}

public enum AXT_AIO_FIFO_STATUS : uint
{
    FIFO_DATA_EXIST = 0,
    FIFO_DATA_EMPTY = 1,
    FIFO_DATA_HALF = 2,
    FIFO_DATA_FULL = 6,
}

public enum AXT_AIO_FULL_MODE : uint
{
    NEW_DATA_KEEP = 0,
    CURR_DATA_KEEP = 1,
}

public enum AXT_AIO_INTERRUPT_MASK : uint
{
    ADC_DONE = 1,
    SCAN_END = 2,
    FIFO_HALF_FULL = 2,
    NO_SIGNAL = 3,
}

public enum AXT_AIO_TRIGGER_MODE : uint
{
    DISABLE_MODE = 0,
    NORMAL_MODE = 1,
    TIMER_MODE = 2,
    EXTERNAL_MODE = 3,
}
