/*
 * Controls servo axes on a motion board through the CAXL, CAXM and CAXDev library calls, as an
 * activatable Device. Activation opens the library and checks that a board is present; in
 * simulation it skips the library, and most read and command methods return fixed answers instead.
 * Homing is set up with SetHomeVelocity and SetHomeMethod and then started with StartHome.
 * MoveABS, MoveREL, Move and MoveJog each refuse to run unless the home result is HOME_SUCCESS,
 * there is no servo alarm, the servo is on and the X-position interlock passes. The activated
 * config supplies the board number, axis count and parameter file, and the position fields carry
 * state between the move and read methods.
 */
using Aurora.Api;
using Aurora.Api.EventHandling;
using Aurora.Api.Manager;
using Aurora.AuroraLibrary;
using Aurora.Plugins;
using Aurora.Windows.Converters;
using AuroraIO;
using AuroraIO.Vendor.PAIX;
using PropertyTools.DataAnnotations;
using System;
using System.Windows;

namespace AuroraMotionBoard.Velnetro
{
    /// <summary>
    /// Int results are ResultCode.ResultOk or ResultFail, except that an exception in MoveABS or
    /// MoveREL gives ResultMoveFail. Bool checks give false on failure, and numeric reads give NaN;
    /// each failure is also written to the log.
    /// </summary>
    public class VELNETRODevice : Device
    {
        private readonly Logger Log = new Logger("VelnetroMotion");
        /// <summary>
        /// Set only by DoActivate. CheckModuleInit, CheckRescan, Rescan and LoadMotFile read it, so
        /// they need activation to have run first.
        /// </summary>
        public VELNETRODeviceConfig _config;
        /// <summary>
        /// Looked up by name in the constructor and read only by CheckXPosInterlock.
        /// </summary>
        private IODevice _IO;
        private int _MotorCount;
        private bool _isSimulBySetting;
        /// <summary>
        /// Passed by every motion method to CheckXPosInterlock; when false, the interlock always
        /// passes.
        /// </summary>
        private bool _XPosInterlockType;

        /// <summary>
        /// In simulation this value is returned as is. On hardware, each read by GetCurrentPosition
        /// writes into it.
        /// </summary>
        private double _currentPosition;
        /// <summary>
        /// Written by MoveABS, MoveREL and Move before their checks run, so it holds the last
        /// requested value even if the move was refused. Only the simulation branch of
        /// ReadInPosition compares it.
        /// </summary>
        private double _targetPosition;

        /// <summary>
        /// Command code sent to board 0 by both SSCNET_DeviceRescan and DeviceRescan.
        /// </summary>
        public const uint DPRAM_COMMON_CMD_SIIIH_SCAN = 116u;

        /// <summary>
        /// Both codes are negative, so callers such as MoveABS can treat any result below zero as
        /// failure.
        /// </summary>
        private const int ResultFail = -2000;
        private const int ResultMoveFail = -3000000;

        /// <summary>
        /// Axis index and digital-input bit indexes used only by CheckXPosInterlock.
        /// </summary>
        private const int AXIS_Y1 = 1;
        private const int X1_SAFETYZONE_FWD_POS_CHK = 2;
        private const int X2_SAFETYZONE_FWD_POS_CHK = 3;

        /// <summary>
        /// The IO board must be registered under "IO_Board". If that entry is not an IODevice, _IO
        /// is null, and the interlock check then throws for axis Y1 when XPosInterlockType is true.
        /// </summary>
        public VELNETRODevice(bool XPosInterlockType,IDeviceManager deviceManager, string deviceId, bool isSimul=false)
        {
            _isSimulBySetting = isSimul;
            _XPosInterlockType = XPosInterlockType;
            _IO = deviceManager["IO_Board"] as IODevice;
        }

         //Velnetro Device create
        protected override int DoActivate(IDeviceConfig config)
        {
            // If config is not a VELNETRODeviceConfig, _config becomes null and the next line
            // throws.
            _config = config as VELNETRODeviceConfig;
            // Either the config flag or the constructor flag is enough to turn on simulation.
            IsSimul = _config.IsSimul || _isSimulBySetting;
            if (IsSimul)
            {
                // Simulation returns success without opening the library or setting _MotorCount.
                return 0;
            }
            
            //Velnetro Device connect
            _MotorCount = _config.TotalMotorCount;

            // Init only opens the library and counts boards; it does not check modules or axes
            // (see CheckModuleInit and CheckRescan).
            if (!Init())
                return (int)ResultCode.DeviceActivateFail;

            return 0;
        }

        protected override int DoDeactivate()
        {
            // The library is closed only when it was really in use; simulation deactivates without
            // any library call.
            if (!IsSimul)
            {
                if (!Close())
                    return (int)ResultCode.DeviceActivateFail;
            }

            return 0;
        }

        /// <summary>
        /// The library is opened only if it is not already open, so calling Init again reuses an
        /// open session. It then requires at least one board, and any exception from the native
        /// calls is logged and gives false.
        /// </summary>
        public bool Init()
        {
            try
            {
                uint iRe;
                int cnt = 0;

                // 라이브러리가 사용 가능한 상태인지 초기화 여부 확인 (리턴값 0 : 초기화 이루어지지 않음, 1 : 초기화 완료)
                if (CAXL.AxlIsOpened() == 0)
                {
                    iRe = CAXL.AxlOpen(/*iIrqNo*/0);
                    if (iRe != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                    {
                        /*
                        ※ IRQ 할당 에러가 발생하면 AxlOpen의 인수를 다른 번호로 매핑해 줘야함
                        ※ IRQ 번호는 PC 마다 다르므로 초기화 시 실패하면 다른 번호로 초기화 필요함 (보통 바로아래 숫자로 초기화하면 잡힘)
                        */
                        Log.E("AXM AxlOpen Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRe), "Init");
                        return false;
                    }
                }

                // 보드 갯수 확인
                iRe = CAXL.AxlGetBoardCount(ref cnt);
                // A success code with zero boards is still a failure.
                if (cnt < 1 || iRe != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxlGetBoardCount Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRe), "Init");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "Init");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the configured board's status first, then each node index on that board. The
        /// first error stops the check and gives false.
        /// </summary>
        public bool CheckModuleInit()
        {
            //모듈 상태 Check
            uint iRetCode = CAXL.AxlGetBoardStatus(_config.UseBoardNo);
            if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            {
                Log.E("AXL AxlGetBoardStatus Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "CheckModuleInit");
                return false;
            }

            // For example, TotalMotorCount 2 checks nodes 0 and 1 on UseBoardNo.
            for (int i = 0; i < _config.TotalMotorCount; i++)
            {
                iRetCode = CAXL.AxlGetModuleNodeStatus(_config.UseBoardNo, i);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXL AxlGetModuleNodeStatus Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "CheckModuleInit");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An already closed library counts as success, so Close can be called more than once.
        /// </summary>
        public bool Close()
        {
            try
            {
                int iRetCode = 0;

                int IsOpen = CAXL.AxlIsOpened();
                // Only a result of exactly 1 is taken to mean the library is open.
                if (IsOpen !=1)
                    return true;

                iRetCode = CAXL.AxlClose();
                // AxlClose is judged by a result of 1, not by AXT_RT_SUCCESS as the other calls
                // are.
                if (iRetCode!=1)
                    {
                         Log.E("AXM AxlClose Error", "Close");
                         return false;
                    }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "Close");
                return false;
            }
            return true;      
        }

        /// <summary>
        /// The steps run in order: stop the axis, switch the servo off, then reset the alarm. The
        /// first step that fails returns false and skips the rest.
        /// </summary>
        public bool AmpDisable(int Axis)
        {
            try
            {
                uint iRetCode = 0;
                double dDecel = 0;

                // A deceleration of 0 is passed to the stop.
                iRetCode = CAXM.AxmMoveStop(Axis, dDecel);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmMoveStop Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "AmpDisable");
                    return false;
                }
                //서보 모터 Disable(OFF) 
                if (!ServoOnOff(Axis, 0))
                    return false;

                //서보 알람 해제
                if (!AlarmReset(Axis))
                    return false;
            }    
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "AmpDisable");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the search speeds and acceleration used by the next StartHome on this axis. It has
        /// no simulation branch, so it always calls the library.
        /// </summary>
        public int SetHomeVelocity(int AxisNo, double VelFirst, double VelSecond, double VelThird,
                                            double velLast, double AccFirst, double AccSecond)
        {
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmHomeSetVel(AxisNo,    //Base 축 번호 설정
                                             VelFirst,   //원점 검색 속도 벨로시티 #1
                                             VelSecond,  //원점 검색 속도 벨로시티 #2
                                             VelThird,   //원점 검색 속도 벨로시티 #3
                                             velLast,    //원점 검색 속도 벨로시티 #4
                                             AccFirst,   //원점 가감속 속도, 가속도
                                             AccSecond); //원점 가감속 속도, 감속도

                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM SetHomeVelocity Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "SetHomeVelocity");
                    return ResultFail;
                }

            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "SetHomeVelocity");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;
        }

        /// <summary>
        /// Sets the direction, signal, Z-phase option, completion-signal time and final offset for
        /// the next StartHome on this axis.
        /// </summary>
        public int SetHomeMethod(int AxisNo, int HmDir, uint HomeSignal, uint Zphas, double HomeClrTime, double HomeOffset)
        {
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmHomeSetMethod(AxisNo,       //원점을 잡을 축 번호 
                                                 HmDir,        //원점 잡을 구동 방향 설정
                                                 HomeSignal,   //원점을 검색할 대상 신호 설정
                                                 Zphas,        //엔코더 Z상 검출 여부 설정 값
                                                 HomeClrTime,  //원점 완료 후 원점 완료 신호 On 지속 시간
                                                 HomeOffset);  //원점 완료 후 실제 원점 완료 위치를 이동할 offset

                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmHomeSetMethod Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "SetHomeMethod");
                    return ResultFail;
                }

            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "SetHomeMethod");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;
        }

        /// <summary>
        /// Starts homing only when the axis has no alarm, the servo is on and the interlock passes.
        /// The outcome is read separately through GetHomeResult, which every move method requires
        /// to equal HOME_SUCCESS.
        /// </summary>
        public int StartHome( int Axis)
        {
            try
            {
                uint iRetCode = 0;

                // An alarm, or the servo being off, refuses the start without calling the library.
                if (GetAlarmStatus(Axis) == true || IsServoOn(Axis)==false)
                    return ResultFail;
                
                if (CheckXPosInterlock(_XPosInterlockType, Axis) == false)
                    return ResultFail;

                iRetCode = CAXM.AxmHomeSetStart(Axis);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM Home Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "StartHome");
                    return ResultFail;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "StartHome");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;

        }

        /// <summary>
        /// Simulation always reports HOME_SUCCESS, which MoveABS, MoveREL, Move and MoveJog treat
        /// as homed. A library error returns whatever value was read before the failure, and an
        /// exception returns 0.
        /// </summary>
        public uint GetHomeResult(int Axis)
        {
            if (IsSimul)
            {
                return (uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS;
            }

            uint uRetHomeResultVal = 0;
            try
            {
                uint iRetCode = 0;
                iRetCode = CAXM.AxmHomeGetResult(Axis, ref uRetHomeResultVal);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmHomeGetResult Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "GetHomeResult");
                    return uRetHomeResultVal;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "GetHomeResult");
                return 0;
            }

            return uRetHomeResultVal;
        }

        /// <summary>
        /// Moves to an absolute position after the same checks that Move repeats. It returns early
        /// when the axis is already there, and switches the axis to absolute mode before handing
        /// off to Move.
        /// </summary>
        public int MoveABS(int Axis, double Pos, double Vel, double Accel, double Decel)
        {
            try
            {
                 _targetPosition = Pos;
                if ((uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS != GetHomeResult(Axis) || GetAlarmStatus(Axis) || IsServoOn(Axis) == false)
                    return ResultFail;

                if (CheckXPosInterlock(_XPosInterlockType, Axis) == false)
                    return ResultFail;

                double CurrentPos = GetCurrentPosition(Axis);
                if (double.IsNaN(CurrentPos))
                    return ResultFail;

                // For example, with current 10.0005 and Pos 10.0 the difference is 0.0005, which
                // is below 0.001, so it returns ResultOk without sending a move.
                if (Math.Abs(CurrentPos - Pos) < 0.001)
                    return (int)ResultCode.ResultOk;

                uint iRetCode = 0;

                // The mode is set on the axis before the start call, because AxmMoveStartPos reads
                // Pos according to this mode.
                iRetCode = CAXM.AxmMotSetAbsRelMode(Axis, (int)MotDriving.absolution);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS )
                {
                    Log.E("AXM AxmMotSetAbsRelMode Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "MoveABS");
                    return ResultFail;
                }
                
                // Any negative result from Move counts as failure here.
                if (Move(Axis, Pos, Vel, Accel, Decel) < 0)
                    return ResultFail;
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "MoveABS");
                return ResultMoveFail;
            }

            return (int)ResultCode.ResultOk;
        }

        /// <summary>
        /// Moves by a distance relative to the current position. Pos is the distance, not a target,
        /// and the axis is switched to incremental mode before Move runs.
        /// </summary>
        public int MoveREL(int Axis, double Pos, double Vel, double Accel, double Decel)
        {
            try
            {
                _targetPosition = Pos;
                if ((uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS != GetHomeResult(Axis) || GetAlarmStatus(Axis) || IsServoOn(Axis) == false)
                    return ResultFail;

                if (CheckXPosInterlock(_XPosInterlockType, Axis) == false)
                    return ResultFail;

                // The position is read only to confirm the axis answers; a NaN stops the move, but
                // the value itself is not used.
                double CurrentPos = GetCurrentPosition(Axis);
                if (double.IsNaN(CurrentPos))
                    return ResultFail;

                // A distance below 0.001 either way, such as 0.0004 or -0.0004, counts as no
                // movement and returns ResultOk.
                if (Math.Abs(Pos) < 0.001)
                    return (int)ResultCode.ResultOk;

                uint iRetCode = 0;

                iRetCode = CAXM.AxmMotSetAbsRelMode(Axis, (int)MotDriving.incremental);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS )
                {
                    Log.E("AXM AxmMotSetAbsRelMode Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "MoveREL");
                    return ResultFail;
                }

                if (Move(Axis, Pos, Vel, Accel, Decel) < 0)
                    return ResultFail;
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "MoveREL");
                return ResultMoveFail;
            }

            return (int)ResultCode.ResultOk;
        }

        /// <summary>
        /// Move does not set the absolute or relative mode itself; Pos is read under whatever mode
        /// the axis already has. MoveABS and MoveREL set that mode just before calling Move.
        /// </summary>
        internal int Move(int Axis, double Pos, double Vel, double Accel, double Decel)
        {
            try
            {
                _targetPosition = Pos;
                if ((uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS != GetHomeResult(Axis) || GetAlarmStatus(Axis) || IsServoOn(Axis) == false)
                    return ResultFail;

                if (CheckXPosInterlock(_XPosInterlockType, Axis) == false)
                    return ResultFail;

                uint iRetCode = 0;

                // Passes the position, velocity, acceleration and deceleration straight to the
                // library start call.
                iRetCode = CAXM.AxmMoveStartPos(Axis, Pos, Vel, Accel, Decel);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AxmMoveStartPos Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "Move");
                    return ResultFail;
                }
            }
            
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "Move");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;

        }

        /// <summary>
        /// Starts a continuous velocity move after the same gating checks as the position moves.
        /// The motion continues until Stop or another command halts it.
        /// </summary>
        public int MoveJog(int Axis, int direction, double velocity, double Accel, double Decel)
        {
            try
            {
                if ((uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS != GetHomeResult(Axis) || GetAlarmStatus(Axis) || IsServoOn(Axis) == false)
                    return ResultFail;

                if (CheckXPosInterlock(_XPosInterlockType, Axis) == false)
                    return ResultFail;

                uint iRetCode = 0;

                // The sign of direction times velocity sets the way the axis runs; for example,
                // direction -1 and velocity 50 command -50.
                iRetCode = CAXM.AxmMoveVel(Axis, direction * velocity, Accel, Decel);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM Jog Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "MoveJog");
                    return ResultFail;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "MoveJog");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;

        }

        /// <summary>
        /// Unlike the moves, Stop makes no home, alarm, servo or interlock check.
        /// </summary>
        public int Stop(int Axis)
        {
            try
            {
                uint iRetCode = 0;

                // Unlike AmpDisable, this uses AxmMoveSStop, which takes no deceleration argument.
                iRetCode = CAXM.AxmMoveSStop(Axis);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM Stop Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "Stop");
                    return ResultFail;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "Stop");
                return ResultFail;
            }
            return (int)ResultCode.ResultOk;
        }

        /// <summary>
        /// Asks the library which board, module position and main ID an axis belongs to; the main
        /// ID is cast from uint to int. On failure or exception it still returns the tuple,
        /// starting from zeros, and the error only goes to the log.
        /// </summary>
        public (int BoardNo, int ModulePos, int MainId) ReadAxisInfo(int Axis)
        {
            int piBoardNo = 0;
            int piModulePos = 0;
            uint puMainID = 0;

            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmInfoGetAxis(Axis, ref piBoardNo, ref piModulePos, ref puMainID);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmInfoGetAxis Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadAxisInfo");
                    return (piBoardNo, piModulePos, (int)puMainID);
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadAxisInfo");
                return (piBoardNo, piModulePos, (int)puMainID);
            }

            return (piBoardNo, piModulePos, (int)puMainID);
        }

        /// <summary>
        /// Reads the command position rather than the actual one. It has no simulation or
        /// activation check and gives NaN on failure.
        /// </summary>
        public double GetTargetPosition(int Axis)
        {
            double dpTargetPos = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmStatusGetCmdPos(Axis, ref dpTargetPos);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM GetTargetPosition Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "GetTargetPosition");
                    return double.NaN;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "GetTargetPosition");
                return double.NaN;
            }

            return dpTargetPos;
        }
        /// <summary>
        /// Simulation returns the stored field. An inactive device returns NaN, which MoveABS and
        /// MoveREL treat as a reason to refuse the move.
        /// </summary>
        public double GetCurrentPosition(int Axis)
        {
            if (IsSimul)
            {
                return _currentPosition;
            }

            if (!IsActivated)
                return double.NaN;

            try
            {
                uint iRetCode = 0;

                // The read writes straight into the shared field, so a later simulation-style
                // comparison in ReadInPosition would see this value.
                iRetCode = CAXM.AxmStatusGetActPos(Axis, ref _currentPosition);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM GetCurrentPosition Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "GetCurrentPosition");
                    return double.NaN;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "GetCurrentPosition");
                return double.NaN;
            }

            return _currentPosition;
        }

        /// <summary>
        /// The window is open at both ends and 0.1 wide on each side. For Target 5.0, cur 5.05
        /// gives true and 5.2 gives false.
        /// </summary>
        public bool CheckInside(double Target, double cur)
        {
            if (Target - 0.1 < cur && cur < Target + 0.1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// On hardware, this reads the drive's in-position signal, where 1 means in position.
        /// </summary>
        public bool ReadInPosition(int Axis)
        {
            if (IsSimul)
            {
                // Simulation uses exact equality of the two stored values, with no tolerance.
                if (_targetPosition == _currentPosition)
                    return true;
                else
                    return false;
            }

            if (!IsActivated)
                return false;

            uint uRetInPosition = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmSignalReadInpos(Axis, ref uRetInPosition);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM ReadInposition Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadInPosition");
                    return false;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadInPosition");
                return false;
            }

            // Any value other than 1 counts as not in position.
            return uRetInPosition == 1 ? true : false;
        }

        /// <summary>
        /// Simulation always reports motion. An inactive device or a failed read reports no motion.
        /// </summary>
        public bool ReadInMotion(int Axis)
        {
            if (IsSimul)
            {
                return true;
            }

            if (!IsActivated)
                return false;

            uint uRetInMotion = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmStatusReadInMotion(Axis, ref uRetInMotion);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM ReadInMotion Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadInMotion");
                    return false;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadInMotion");
                return false;
            }

            return uRetInMotion == 1 ? true : false;
        }

        /// <summary>
        /// Has no simulation branch; an inactive device or any failure gives NaN.
        /// </summary>
        public double ReadServoLoadRatio(int Axis)
        {
            if (!IsActivated)
                return double.NaN;

            double dpLoadRatio = 0;
            try
            {
                uint iRetCode = 0;
                iRetCode = CAXM.AxmStatusReadServoLoadRatio(Axis, ref dpLoadRatio);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmStatusReadServoLoadRatio Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadServoLoadRatio");
                    return double.NaN;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadServoLoadRatio");
                return double.NaN;
            }

            return dpLoadRatio;
        }

        /// <summary>
        /// Returns the negative and positive limit states, where 1 means the limit is active.
        /// </summary>
        public (bool isneg, bool ispos) ReadLimit(int Axis)
        {
            // An inactive device reports both limits as clear.
            if (!IsActivated)
                return (false,false);

            uint uCntLimitN = 0, uCntLimitP = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmSignalReadLimit(Axis, ref uCntLimitN, ref uCntLimitP);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM ReadLimit Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadLimit");
                    // A failed read reports both limits as active, so callers see the axis as
                    // blocked both ways.
                    return (true,true);
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadLimit");
                return (true, true);
            }

            return (uCntLimitN == 1 ? true : false, uCntLimitP == 1 ? true : false);
        }

        /// <summary>
        /// The onoff value goes straight to the library; AmpDisable passes 0 to switch the servo
        /// off. Simulation always reports success.
        /// </summary>
        public bool ServoOnOff(int Axis, uint onoff)
        {
            if (IsSimul)
            {
                return true;
            }
            if (!IsActivated)
                return false;

            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmSignalServoOn(Axis, onoff);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM ServoOnOff Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ServoOnOff");
                    return false;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ServoOnOff");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Simulation always reports the servo as on, which lets the move methods pass this check.
        /// </summary>
        public bool IsServoOn(int Axis)
        {
            if (IsSimul)
            {
                return true;
            }

            if (!IsActivated)
                return false;

            uint uRetServoOn = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmSignalIsServoOn(Axis, ref uRetServoOn);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM ReadInMotion Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "IsServoOn");
                    return false;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "IsServoOn");
                return false;
            }

            // Only 1 counts as on.
            return uRetServoOn == 1 ? true : false;
        }

        /// <summary>
        /// Pulses the reset output on and then off. Simulation reports success without any library
        /// call.
        /// </summary>
        public bool AlarmReset(int Axis)
        {
            if (IsSimul)
            {
                return true;
            }

            if (!IsActivated)
                return false;

            try
            {
                uint iRetCode;
                // The second argument 1 asserts the alarm-reset output, and 0 then releases it.
                iRetCode = CAXM.AxmSignalServoAlarmReset(Axis, 1);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmSignalServoAlarmReset Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "AlarmReset");
                    return false;
                }
                // If asserting the reset failed, the method has already returned, and this release
                // call is not made.
                iRetCode = CAXM.AxmSignalServoAlarmReset(Axis, 0);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmSignalServoAlarmReset Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "AlarmReset");
                    return false;
                }
            }

            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "AlarmReset");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Unlike GetCurrentPosition, simulation has no stored velocity and returns NaN.
        /// </summary>
        public double ReadCurrentVelocity(int Axis)
        {
            if (IsSimul)
            {
                return double.NaN;
            }

            if (!IsActivated)
                return double.NaN;

            double dpVelocity = 0;
            try
            {
                uint iRetCode = 0;

                iRetCode = CAXM.AxmStatusReadVel(Axis, ref dpVelocity);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmStatusReadServoLoadRatio Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReadCurrentVelocity");
                    return double.NaN;
                }
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "ReadCurrentVelocity");
                return double.NaN;
            }

            return dpVelocity;
        }

        /// <summary>
        /// True means the axis is in alarm, which blocks StartHome and every move. Simulation and
        /// an inactive device report no alarm.
        /// </summary>
        public bool GetAlarmStatus(int Axis)
        {
            if (IsSimul)
            {
                return false;
            }

            if (!IsActivated)
                return false;

            try
            {
                uint iRetCode = 0;
                uint uReturnMode = 0;
                uint iAlarmStatus = 0;
                // uReturnMode is passed as 0 to the library call.
                iRetCode = CAXM.AxmStatusReadServoAlarm(Axis, uReturnMode, ref iAlarmStatus);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXM AxmStatusRequestServoAlarm Func Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "GetAlarmStatus");
                    // A failed status read is reported as an alarm, which blocks motion.
                    return true;
                }
                // Any non-zero status is an alarm; the log passes that status through the
                // result-code enum name lookup.
                if (iAlarmStatus != 0)
                {
                    Log.E("AXM AxmStatusRequestServoAlarm Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iAlarmStatus), "GetAlarmStatus");
                    return true;
                }

                else
                    return false;

            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message, "GetAlarmStatus");
                return false;
            }
        }

        /// <summary>
        /// When XPosInterlockType is true, only axis Y1 is gated. It may move only while the X1
        /// forward safety-zone input is on and the X2 one is off; every other axis, and every axis
        /// when the type is false, passes.
        /// </summary>
        public bool CheckXPosInterlock(bool XPosInterlockType, int Axis)
        {
            if (XPosInterlockType)
            {
                if (Axis == AXIS_Y1)
                {
                    bool X1Pos = false;
                    bool X2Pos = false;

                    X1Pos = _IO._iOUnit.ReadDiBit(X1_SAFETYZONE_FWD_POS_CHK);
                    X2Pos = _IO._iOUnit.ReadDiBit(X2_SAFETYZONE_FWD_POS_CHK);

                    // For example, X1 on and X2 on gives false, and X1 on and X2 off gives true.
                    if (X1Pos == true && X2Pos == false)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Opens the library without reset, sends the scan command to board 0, and, when an axis is
        /// given, waits for that axis to answer. It then closes and reopens the library without
        /// reset. The default Axis of -1 skips the wait.
        /// </summary>
        public uint SSCNET_DeviceRescan(int Axis = -1)
        {
            int iReturnBoardNo = 0;
            double dpCmdPos = 0;

            int iStartTime = 0;
            int iTimeDiff = 0;

            uint[] uAxlSendBoardCommand = new uint[22];
            CAXL.AxlOpenNoReset(7);
            CAXL.AxlGetBoardCount(ref iReturnBoardNo);
            // With no board found, it returns 1001 before sending any command.
            if (iReturnBoardNo < 1)
                return 1001;

            Array.Clear(uAxlSendBoardCommand, 0, 22);

            // The command is sent to board 0 with a reference to the last element of the cleared
            // 22-element buffer.
            uint iRetCode = CAXDev.AxlSetSendBoardCommand(0, DPRAM_COMMON_CMD_SIIIH_SCAN,
                                                        ref uAxlSendBoardCommand[21], 0);
            if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            {
                Log.E("AXL AxlSetSendBoardCommand Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "SSCNET_DeviceRescan");
                return 1001;
            }

            iStartTime = Environment.TickCount;

            //일반 마스터/슬레이브 모드에서의 스캔
            if (Axis != -1)
            {
                // Busy-polls with no sleep until the axis's command position can be read, which is
                // used as the sign that the scan has finished.
                while (true)
                {
                    int iCurrentTime = Environment.TickCount;
                    iTimeDiff = iCurrentTime - iStartTime;
                    // Environment.TickCount counts milliseconds, so the wait gives up after 20
                    // seconds. It shows a message box and returns 1001 without reopening the
                    // library.
                    if (iTimeDiff > 20000)
                    {
                        MessageBox.Show("Scan Error");
                        return 1001;
                    }

                    iRetCode = CAXM.AxmStatusGetCmdPos(Axis, ref dpCmdPos);
                    if (iRetCode == (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                        break;
                }
            }

            // Reopening without reset after the scan lets the library pick up the rescanned
            // network.
            CAXL.AxlClose();
            CAXL.AxlOpenNoReset(7);

            return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
        }

        /// <summary>
        /// Sends the same scan command as SSCNET_DeviceRescan but does not wait for any axis or
        /// reopen the library. Its failures are thrown, caught, logged and returned as ResultFail.
        /// </summary>
        public int DeviceRescan()
        {
            try
            {
                int iReturnBoardNo = 0;

                uint[] uAxlSendBoardCommand = new uint[22];
                CAXL.AxlOpenNoReset(7);
                CAXL.AxlGetBoardCount(ref iReturnBoardNo);
                if (iReturnBoardNo < 1)
                    throw new Exception("Board Count < 1");

                Array.Clear(uAxlSendBoardCommand, 0, 22);

                uint iRetCode = CAXDev.AxlSetSendBoardCommand(0,
                    DPRAM_COMMON_CMD_SIIIH_SCAN,
                    ref uAxlSendBoardCommand[21],
                    0);

                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    throw new Exception("Board Command Setting Fail");
                }

                return (int)ResultCode.ResultOk;
            }
            catch (Exception ex)
            {
                Log.FuncE(ex.Message ?? "", "DeviceRescan");
                return ResultFail;
            }
        }

        /// <summary>
        /// Probes axis 0 by reading its command position; a successful read counts as the device
        /// being alive. It has no simulation or activation check.
        /// </summary>
        public bool CheckDeviceLive()
        {
            double dpCmdPos = 0;
            uint iRetCode = CAXM.AxmStatusGetCmdPos(0, ref dpCmdPos);
            if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            {
                Log.E("AXL CheckDeviceLive Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "CheckDeviceLive");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Because Close succeeds when the library is already closed, this also opens the library
        /// from a closed state. The reopen uses the no-reset call, as the rescan methods do.
        /// </summary>
        public bool ReInitialize()
        {
            if (!Close())
                return false;

            uint iRetCode = CAXL.AxlOpenNoReset(7);
            if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            {
                Log.E("AXL CheckDeviceRescan Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "ReInitialize");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every configured axis must map to the configured board with a module index from 0 to
        /// TotalMotorCount - 1.
        /// </summary>
        public bool CheckRescan()
        {
            int BoardNo = 0, moduleNo = 0;
            uint moduleID = 0;

            // For example, with TotalMotorCount 2 and UseBoardNo 0, axes 0 and 1 must each report
            // board 0 and module 0 or 1, or the check fails at the first mismatch.
            for (int i = 0; i < _config.TotalMotorCount; i++)
            {
                uint iRetCode = CAXM.AxmInfoGetAxis(i, ref BoardNo, ref moduleNo, ref moduleID);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    return false;
                }

                if (BoardNo != _config.UseBoardNo)
                    return false;
                else if (moduleNo < 0 || moduleNo >= _config.TotalMotorCount)     
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks that the configured board has exactly TotalMotorCount nodes. Simulation and an
        /// inactive device both return true without scanning.
        /// </summary>
        public bool Rescan()
        {
            if (IsSimul)
            {
                return true;
            }

            if (!IsActivated)
                return true;

            try
            {
                // 축 초기화
                if (CAXL.AxlIsOpened() == 0)
                {
                    // SYSTEM 라이브러리 초기화 (대부분의 라이브러리 사용 이전에 실행되어야 함)
                    uint iRet = CAXL.AxlOpen(/*iIrqNo*/0);
                    if (iRet != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                    {
                        Log.E("AXM AxlOpen Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRet), "Rescan");
                        return false;
                    }
                }

                _SCAN_RESULT stScanResult = new _SCAN_RESULT();
                // The scan fills stScanResult with the boards and node counts it found; the checks
                // below read it only after the call succeeds.
                uint iRetCode = CAXL.AxlScanStartSIIIH(ref stScanResult);
                if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                {
                    Log.E("AXL AxlScanStartSIIIH Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "Rescan");
                    return false;
                }
                if(stScanResult.lTotalBoardCount < 1)
                {
                    Log.E($"인식한 보드의 갯수가 {stScanResult.lTotalBoardCount}개입니다.", "Rescan");
                    return false;
                }

                // For example, TotalMotorCount 2 with 3 nodes found on UseBoardNo gives false. Any
                // exception here, such as from the BoardInfo lookup, is logged and gives false.
                if(stScanResult.BoardInfo[_config.UseBoardNo].lNodeCount != _config.TotalMotorCount)
                {
                    Log.E($"Config 모터 갯수({_config.TotalMotorCount})와 실제 모터 갯수({stScanResult.BoardInfo[_config.UseBoardNo].lNodeCount})가 다릅니다.", "Rescan");
                    return false;
                }
            }
            catch(Exception ex)
            {
                Log.FuncE(ex.Message, "Rescan");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads every axis parameter from the configured file. Simulation and an inactive device
        /// return 0 without loading.
        /// </summary>
        public int LoadMotFile()
        {
            if (IsSimul)
            {
                return 0;
            }

            if (!IsActivated)
                return 0;

            try
            {
                // An empty or null path gives ResultFail rather than skipping the load.
                if (!string.IsNullOrEmpty(_config.MotionSettingsPath))
                {
                    uint iRetCode = CAXM.AxmMotLoadParaAll(_config.MotionSettingsPath);
                    if (iRetCode != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
                    {
                        Log.E("AXM AxmMotLoadParaAll Error : " + Enum.GetName(typeof(AXT_FUNC_RESULT), iRetCode), "LoadMotFile");
                        return ResultFail;
                    }
                    return 0;
                }
                else
                    return ResultFail;
            }
            catch(Exception ex)
            {
                Log.FuncE(ex.Message, "LoadMotFile");
                return ResultFail;
            }
        }

    }
}
