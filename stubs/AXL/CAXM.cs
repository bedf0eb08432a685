// Stand-in for the motion card library's axis calls (CAXM), answering from the simulated card in
// AxlCard. Every call fails while the library is closed or for an axis the card lacks.
using System;
using System.IO;
using Aurora.AuroraLibrary;

/// <summary>
/// Unlike a real card, where a move or home search runs over time with its velocities,
/// accelerations and decelerations, here homing and position moves finish inside the call, every
/// stop takes effect at once, and the acceleration, deceleration and homing velocity arguments move
/// nothing; only a velocity run changes positions between calls, because each call first advances
/// them by the elapsed time.
/// </summary>
public static class CAXM
{
    public static uint AxmSignalServoOn(int axisNo, uint onOff)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            return result;

        axis.ServoOn = onOff == 1;
        if (!axis.ServoOn)
            axis.Velocity = 0;
        return result;
    }

    public static uint AxmSignalIsServoOn(int axisNo, ref uint onOff)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            onOff = axis.ServoOn ? 1u : 0u;
        return result;
    }

    public static uint AxmStatusReadServoAlarm(int axisNo, uint returnMode, ref uint alarmStatus)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            alarmStatus = axis.AlarmCode;
        return result;
    }

    /// <summary>
    /// The drive clears its alarm when the reset output turns on (0 to 1), so an output held on
    /// clears no later alarm.
    /// </summary>
    public static uint AxmSignalServoAlarmReset(int axisNo, uint onOff)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
        {
            if (onOff == 1 && !axis.AlarmResetOn)
                axis.AlarmCode = 0;
            axis.AlarmResetOn = onOff == 1;
        }
        return result;
    }

    public static uint AxmHomeSetMethod(int axisNo, int homeDir, uint homeSignal, uint zPhase, double homeClrTime, double homeOffset)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            axis.HomeMethod = (homeDir, homeSignal, zPhase, homeClrTime, homeOffset);
        return result;
    }

    public static uint AxmHomeSetVel(int axisNo, double velFirst, double velSecond, double velThird, double velLast, double accFirst, double accSecond)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            axis.HomeVelocities = new[] { velFirst, velSecond, velThird, velLast, accFirst, accSecond };
        return result;
    }

    /// <summary>
    /// Homing completes at once: the axis stops at position 0 with a successful home result.
    /// </summary>
    public static uint AxmHomeSetStart(int axisNo)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            return result;

        axis.Velocity = 0;
        axis.CmdPos = 0;
        axis.ActPos = 0;
        axis.HomeResult = (uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS;
        return result;
    }

    public static uint AxmHomeGetResult(int axisNo, ref uint homeResult)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            homeResult = axis.HomeResult;
        return result;
    }

    public static uint AxmMotSetAbsRelMode(int axisNo, uint absRelMode)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            axis.Relative = absRelMode == (uint)AXT_MOTION_ABSREL.POS_REL_MODE;
        return result;
    }

    /// <summary>
    /// Moves at once to the position, or by it from the commanded position in relative mode.
    /// </summary>
    public static uint AxmMoveStartPos(int axisNo, double position, double velocity, double accel, double decel)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            return result;
        if (!axis.ServoOn)
            return (uint)AXT_FUNC_RESULT.AXT_RT_SERVO_OFF;

        axis.Velocity = 0;
        axis.MoveVelocity = velocity;
        axis.CmdPos = axis.Relative ? axis.CmdPos + position : position;
        axis.ActPos = axis.CmdPos;
        return result;
    }

    /// <summary>
    /// Runs at the signed velocity until a stop or servo off.
    /// </summary>
    public static uint AxmMoveVel(int axisNo, double velocity, double accel, double decel)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            return result;
        if (!axis.ServoOn)
            return (uint)AXT_FUNC_RESULT.AXT_RT_SERVO_OFF;

        axis.Velocity = velocity;
        return result;
    }

    public static uint AxmMoveSStop(int axisNo)
    {
        return AxmMoveStop(axisNo, 0);
    }

    public static uint AxmMoveStop(int axisNo, double decel)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            axis.Velocity = 0;
        return result;
    }

    public static uint AxmStatusGetCmdPos(int axisNo, ref double position)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            position = axis.CmdPos;
        return result;
    }

    public static uint AxmStatusGetActPos(int axisNo, ref double position)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            position = axis.ActPos;
        return result;
    }

    public static uint AxmStatusReadVel(int axisNo, ref double velocity)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            velocity = axis.Velocity;
        return result;
    }

    public static uint AxmStatusReadInMotion(int axisNo, ref uint inMotion)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            inMotion = axis.Velocity != 0 ? 1u : 0u;
        return result;
    }

    /// <summary>
    /// In position means the servo is on and the axis stopped.
    /// </summary>
    public static uint AxmSignalReadInpos(int axisNo, ref uint inPosition)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            inPosition = axis.ServoOn && axis.Velocity == 0 ? 1u : 0u;
        return result;
    }

    public static uint AxmSignalReadLimit(int axisNo, ref uint negLimit, ref uint posLimit)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
        {
            negLimit = axis.NegLimit ? 1u : 0u;
            posLimit = axis.PosLimit ? 1u : 0u;
        }
        return result;
    }

    public static uint AxmStatusReadServoLoadRatio(int axisNo, ref double loadRatio)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            loadRatio = axis.LoadRatio;
        return result;
    }

    /// <summary>
    /// Gives the axis's board, its node on that board and the card's motion module id.
    /// </summary>
    public static uint AxmInfoGetAxis(int axisNo, ref int boardNo, ref int modulePos, ref uint moduleId)
    {
        uint result = AxlCard.CheckAxis(axisNo, out AxlAxis axis);
        if (result == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
        {
            // The module id is one fixed value for every axis, where a real card reports the
            // module actually fitted at that node.
            boardNo = axisNo / AxlCard.NodesPerBoard;
            modulePos = axisNo % AxlCard.NodesPerBoard;
            moduleId = (uint)AXT_MODULE.AXT_SMC_R1V04SIIIHMIV;
        }
        return result;
    }

    /// <summary>
    /// Loads the motion parameter file for all axes; fails when it cannot be read.
    /// </summary>
    public static uint AxmMotLoadParaAll(string filePath)
    {
        if (!AxlCard.IsOpen)
            return (uint)AXT_FUNC_RESULT.AXT_RT_NOT_OPEN;

        try
        {
            // Only the file's text is kept and no axis setting changes, whereas the library
            // applies the parameters it loads to the axes.
            AxlCard.Parameters = File.ReadAllText(filePath);
        }
        catch (Exception)
        {
            return (uint)AXT_FUNC_RESULT.AXT_RT_FILE_READ_ERROR;
        }
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }
}
