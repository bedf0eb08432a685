// Stand-in for the motion card and its driver: no card is here, so this simulates one. The host
// (the example, the tests) sets what would be hardware: the boards, the nodes on each board and, per
// axis, the alarm code, the two limit inputs and the load ratio. All else changes only through the
// library calls in CAXL, CAXM and CAXDev.
using System.Collections.Generic;
using System.Diagnostics;
using Aurora.AuroraLibrary;

public enum AXT_FUNC_RESULT : uint
{
    AXT_RT_SUCCESS = 0,
    AXT_RT_NOT_OPEN = 1,
    AXT_RT_INVALID_BOARD_NO = 2,
    AXT_RT_INVALID_NODE_NO = 3,
    AXT_RT_INVALID_AXIS_NO = 4,
    AXT_RT_SERVO_OFF = 5,
    AXT_RT_FILE_READ_ERROR = 6,
}

public static class AxlCard
{
    private static readonly Dictionary<int, AxlAxis> _axes = new Dictionary<int, AxlAxis>();

    internal static bool IsOpen;

    /// <summary>
    /// The motion parameter file last loaded for all axes.
    /// </summary>
    internal static string Parameters;

    public static int BoardCount { get; set; } = 1;

    public static int NodesPerBoard { get; set; } = 2;

    /// <summary>
    /// Puts a new card in: the library closed, every axis without alarm, limit or load.
    /// </summary>
    public static void Install(int boardCount = 1, int nodesPerBoard = 2)
    {
        IsOpen = false;
        BoardCount = boardCount;
        NodesPerBoard = nodesPerBoard;
        Parameters = null;
        _axes.Clear();
    }

    public static AxlAxis Axis(int axisNo)
    {
        if (!_axes.TryGetValue(axisNo, out AxlAxis axis))
        {
            axis = new AxlAxis();
            _axes[axisNo] = axis;
        }
        return axis;
    }

    internal static void ResetAxes()
    {
        foreach (AxlAxis axis in _axes.Values)
            axis.Reset();
    }

    internal static uint CheckBoard(int boardNo)
    {
        if (!IsOpen)
            return (uint)AXT_FUNC_RESULT.AXT_RT_NOT_OPEN;
        if (boardNo < 0 || boardNo >= BoardCount)
            return (uint)AXT_FUNC_RESULT.AXT_RT_INVALID_BOARD_NO;
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }

    /// <summary>
    /// Gives the axis, brought up to date, when the library is open and the card has it.
    /// </summary>
    internal static uint CheckAxis(int axisNo, out AxlAxis axis)
    {
        axis = null;
        if (!IsOpen)
            return (uint)AXT_FUNC_RESULT.AXT_RT_NOT_OPEN;
        if (axisNo < 0 || axisNo >= BoardCount * NodesPerBoard)
            return (uint)AXT_FUNC_RESULT.AXT_RT_INVALID_AXIS_NO;

        axis = Axis(axisNo);
        axis.Advance();
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }
}

public class AxlAxis
{
    public uint AlarmCode { get; set; }
    public bool NegLimit { get; set; }
    public bool PosLimit { get; set; }
    public double LoadRatio { get; set; }

    internal bool ServoOn;
    internal bool AlarmResetOn;
    internal uint HomeResult;
    internal (int Dir, uint Signal, uint ZPhase, double ClrTime, double Offset) HomeMethod;
    internal double[] HomeVelocities = new double[6];
    internal bool Relative;
    internal double CmdPos;
    internal double ActPos;
    internal double Velocity;
    internal double MoveVelocity;
    private long _since = Stopwatch.GetTimestamp();

    internal void Reset()
    {
        ServoOn = false;
        HomeResult = (uint)AXT_MOTION_HOME_RESULT.HOME_RESERVED;
        CmdPos = 0;
        ActPos = 0;
        Velocity = 0;
    }

    /// <summary>
    /// Moves the positions on by the time the axis has run at its velocity since the last call.
    /// </summary>
    internal void Advance()
    {
        long now = Stopwatch.GetTimestamp();
        CmdPos += Velocity * Stopwatch.GetElapsedTime(_since, now).TotalSeconds;
        ActPos = CmdPos;
        _since = now;
    }
}
