/*
 * Drives one motion axis through the BaseMotor contract by turning each motor call into a
 * VELNETRODevice call for that axis number. Moves take two steps: SetTargetPosition and
 * SetVelocity only store the target, its type, speed, acceleration and deceleration in fields, and
 * DoMove later sends them as an absolute or relative move. Move does both steps from the config's
 * Low, Mid or High presets. DoActivate must run before most members, because it stores the
 * VELNETROMotorConfig that the jog speeds, ranges and software limits read. It then loads a motion
 * parameter file when the device config names one and turns the servo on. VELNETROMotorConfig
 * holds those presets with their defaults.
 */
using Aurora;
using Aurora.Api;
using Aurora.Api.Devices;
using Aurora.Api.Manager;
using Aurora.AuroraLibrary;
using System;
using System.ComponentModel;

namespace AuroraMotionBoard.Velnetro
{
    /// <summary>
    /// Drives a single axis of an VELNETRO board through the shared VELNETRODevice. Every call passes
    /// _AxisNo, so several motors can share one device.
    /// </summary>
    public class VELNETROMotor : BaseMotor
    {
        private readonly Logger Log = new Logger("VelnetroMotor");

        private VELNETRODevice _velnetro;

        private int _AxisNo;


        /// <summary>
        /// Null until DoActivate runs. It is set with an 'as' cast, so a config of another type
        /// also leaves it null, and every member that reads it then throws NullReferenceException.
        /// </summary>
        public VELNETROMotorConfig _Config = null;

        /// <summary>
        /// Speed, acceleration and deceleration stored by SetVelocity and read by the next DoMove;
        /// all start at 0.
        /// </summary>
        private double _Speed = 0;
        private double _Acc = 0;
        private double _Dec = 0;

        /// <summary>
        /// Set by the motor view's Init command from the Init result; null until then.
        /// </summary>
        public bool? IsInit { get; internal set; }

        /// <summary>
        /// Target and its kind, stored by SetTargetPosition. GetTargetPosition returns this stored
        /// value, not a position read from the board.
        /// </summary>
        private double TargetPosition = 0;
        private TargetPosType TargetType = TargetPosType.Absolute;

        public VELNETROMotor(string deviceId, int axisNo, VELNETRODevice velnetro) : base(deviceId)
        {
            _AxisNo = axisNo;
            _velnetro = velnetro;
        }

        /// <inheritdoc />
        public override int ClearAlarm()
        {
            _velnetro.AlarmReset(_AxisNo);

            return 0;
        }

        /// <inheritdoc />
        public override int DoHome()
        {
            // The device's return code is passed back unchanged, so 0 or a failure code is
            // whatever StartHome reports.
            return _velnetro.StartHome(_AxisNo);
        }

        public override int DoJog(int direction, double velocity)
        {
            // Jog acceleration and deceleration always come from the config, not from SetVelocity,
            // so only the velocity varies per call; direction is the int value of JogDirection.
            return _velnetro.MoveJog(_AxisNo, direction, velocity, _Config.Acceleration, _Config.Deceleration);
        }

        /// <summary>
        /// Maps a Speed preset to one of the config's jog speeds. Any value other than L, M or H
        /// falls back to the low jog speed.
        /// </summary>
        public int Jog(JogDirection dir, Speed speed)
        {
            var spd = 0d;

            switch (speed)
            {
                case Speed.L:
                    spd = _Config.LowJogSpeed;
                    break;

                case Speed.M:
                    spd = _Config.MidJogSpeed;
                    break;

                case Speed.H:
                    spd = _Config.HighJogSpeed;
                    break;

                default:
                    spd = _Config.LowJogSpeed;
                    break;
            }

            return this.DoJog((int)dir, spd);
        }

        /// <inheritdoc />
        public override int DoJogIncrement(double increment, double velocity)
        {
            return 0;
        }

        /// <inheritdoc />
        public override int DoMove()
        {
            // Sends whatever SetTargetPosition and SetVelocity last stored. If neither has run, it
            // sends target 0 with speed, acc and dec of 0.
            return TargetType == TargetPosType.Absolute ? _velnetro.MoveABS(_AxisNo, TargetPosition, _Speed, _Acc, _Dec) : _velnetro.MoveREL(_AxisNo, TargetPosition, _Speed, _Acc, _Dec);
        }

        /// <summary>
        /// Position Move
        /// </summary>
        /// <param name="CommandPosition"></param>
        /// <param name="spd"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int Move(double CommandPosition, Speed spd = Speed.L, TargetPosType type = TargetPosType.Absolute)
        {
            // The target is stored first, so DoMove sees it together with the velocity chosen
            // below.
            this.SetTargetPosition(CommandPosition, type);

            // Each preset passes its acceleration as both acc and dec; with default config Speed.M
            // stores 200, 1000, 1000. A Speed value outside L, M and H matches no case, so the
            // previously stored speed, acc and dec are reused.
            switch (spd)
            {
                case Speed.L:
                    SetVelocity(_Config.LowMoveSpeed, _Config.LowMoveAcc, _Config.LowMoveAcc);
                    break;

                case Speed.M:
                    SetVelocity(_Config.MidMoveSpeed, _Config.MidMoveAcc, _Config.MidMoveAcc);
                    break;

                case Speed.H:
                    SetVelocity(_Config.HighMoveSpeed, _Config.HighMoveAcc, _Config.HighMoveAcc);
                    break;
            }

            return this.DoMove();
        }

        /// <inheritdoc />
        public override int DoStop()
        {
            return _velnetro.Stop(_AxisNo);
        }

        /// <inheritdoc />
        public override double GetCurrentPosition()
        {
            return _velnetro.GetCurrentPosition(_AxisNo);
        }

        /// <inheritdoc />
        public override Range<double> GetMoveRange()
        {
            return _Config.MoveRange;
        }

        /// <inheritdoc />
        public override double GetTargetPosition()
        {
            return TargetPosition;
        }

        /// <inheritdoc />
        public override uint GetVelocity()
        {
            // The uint cast truncates toward zero, so a DefaultVelocity of 12.9 is reported as 12.
            return (uint)_Config.DefaultVelocity;
        }

        /// <inheritdoc />
        public override Range<uint> GetVelocityRange()
        {
            return _Config.VelocityRange;
        }

        /// <inheritdoc />
        public override bool IsAlarm()
        {
            if (_velnetro.GetAlarmStatus(_AxisNo))
                return true;

            return false;
        }

        /// <inheritdoc />
        public override bool IsHomeCompleted()
        {
            uint result = 0;

            result = _velnetro.GetHomeResult(_AxisNo);

            // The board reports a completed home as HOME_SUCCESS. Every other code, including
            // searching and error codes, counts as not completed.
            if (result != (uint)AXT_MOTION_HOME_RESULT.HOME_SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public override bool IsMoving()
        {
            return _velnetro.ReadInMotion(_AxisNo);
        }

        public override bool IsServoOn()
        {
            return _velnetro.IsServoOn(_AxisNo);
        }

        /// <inheritdoc />
        public override int ServoOn(bool onOff)
        {
            // The servo state is sent as 1 or 0, and the device's bool result becomes 0 on success
            // or -2000 on failure.
            return _velnetro.ServoOnOff(_AxisNo, (uint)(onOff ? 1 : 0)) ? 0 : -2000;
        }

        /// <inheritdoc />
        public override int SetTargetPosition(double targetPos, TargetPosType type = TargetPosType.Absolute)
        {
            // Only stores the values; no motion starts until DoMove.
            TargetPosition = targetPos;
            TargetType = type;
            return 0;
        }

        /// <inheritdoc />
        public int SetVelocity(double speed, double acc, double dec)
        {
            _Speed = speed;
            _Acc = acc;
            _Dec = dec;

            return 0;
        }

        /// <inheritdoc />
        protected override int DoActivate(IDeviceConfig config)
        {
            // Assigned before the checks below, so _Config is set even when activation then fails.
            _Config = (config as VELNETROMotorConfig);

            if (!_velnetro.IsActivated)
            {
                Log.E("VELNETRO Not activated.", nameof(DoActivate));
                // -400 * 10000 gives -4000000, the code returned when the shared device is not yet
                // activated.
                return -400 * 10000;
            }

            // 모션 파라미터(.mot) 파일 로드
            if (!string.IsNullOrEmpty(_velnetro._config.MotionSettingsPath))
            {
                // The call takes only the path and no axis number, so each motor activated on this
                // device loads the same file again.
                uint ret = CAXM.AxmMotLoadParaAll(_velnetro._config.MotionSettingsPath);
                if (ret != 0)
                {
                    // The result is logged by its AXT_FUNC_RESULT name. Enum.GetName returns null
                    // for a code with no name, which leaves the text after the colon empty.
                    Log.E($"AXM AxmMotLoadParaAll Error : {Enum.GetName(typeof(AXT_FUNC_RESULT), ret)}", nameof(DoActivate));

                    return -2000;
                }
            }

            // Activation ends by turning the servo on. Init returns 0 in every case, so the servo
            // result never changes the activation result.
            return Init();
        }

        public int Init()
        {
            // ServoOn runs only when the servo is off, so !isServoOn always passes true. Its
            // return code is ignored.
            bool isServoOn = _velnetro.IsServoOn(_AxisNo);
            if (!isServoOn)
                ServoOn(!isServoOn);

            return 0;
        }

        /// <inheritdoc />
        protected override int DoDeactivate()
        {
            if (!_velnetro.IsActivated)
            {
                return 0;
            }

            return 0;
        }

        internal void EmergencyStop()
        {
            // Uses the same device Stop as DoStop but discards its result.
            _velnetro.Stop(_AxisNo);
        }

        internal double GetFeedbackVelocity()
        {
            return _velnetro.ReadCurrentVelocity(_AxisNo);
        }

        public bool IsHWNegLimit()
        {
            // ReadLimit returns the negative limit as Item1 and the positive limit as Item2.
            return _velnetro.ReadLimit(_AxisNo).Item1;
        }

        public bool IsHWPosLimit()
        {
            return _velnetro.ReadLimit(_AxisNo).Item2;
        }

        public uint MotorReScan()
        {
            // Passes this axis number to the device rescan. The device view model calls the same
            // method with -1.
            return _velnetro.SSCNET_DeviceRescan(_AxisNo);
        }

        internal bool IsSWNegLimit()
        {
            // A NaN position counts as past the limit. Otherwise the test is strict: with the
            // default -100000, a position of -100000.5 gives true and -100000 gives false.
            double pos = _velnetro.GetCurrentPosition(_AxisNo);
            if (double.IsNaN(pos)) return true;

            return pos < _Config.SWLimitMinus;
        }

        internal bool IsSWPosLimit()
        {
            double pos = _velnetro.GetCurrentPosition(_AxisNo);
            if (double.IsNaN(pos)) return true;

            // Same rule as IsSWNegLimit against SWLimitPlus: NaN counts as past the limit, and a
            // position equal to the limit does not.
            return pos > _Config.SWLimitPlus;
        }

        public bool ReadInposition()
        {
            return _velnetro.ReadInPosition(_AxisNo);
        }

        public bool IsReachedTargetPosition(double targetPosition)
        {
            // Simulation treats every target as reached. Otherwise the motor must be activated,
            // strictly within 0.05 of the target, and report in-position: target 10.00 with
            // position 10.04 gives true, and 10.05 gives false.
            if (ApplicationExt.IsSimulation) return true;
            if (!IsActivated) return false;

            if (Math.Abs(GetCurrentPosition() - targetPosition) < 0.05 && ReadInposition())
                return true;
            return false;
        }

    }

    /// <summary>
    /// Per-motor settings. ManualSpeed and the three jog speeds have no initializer and start at 0,
    /// so Jog sends a velocity of 0 until they are set.
    /// </summary>
    public class VELNETROMotorConfig : Motor.BaseConfig
    {
        #region Property

        [ReadOnly(true)]
        public string Name { get; set; }

        public double ManualSpeed { get;  set; }

        public double HighJogSpeed { get; set; }

        public double MidJogSpeed { get; set; }

        public double LowJogSpeed { get; set; }
        public double Speed { get; set; } = 10;

        public double Acceleration { get; set; } = 1000;

        public double Deceleration { get; set; } = 1000;

        public double ManualAcceleration { get; set; } = 1000;

        public double LowMoveSpeed { get; set; } = 100;
        public double LowMoveAcc { get; set; } = 1000;

        public double MidMoveSpeed { get; set; } = 200;
        public double MidMoveAcc { get; set; } = 1000;

        public double HighMoveSpeed { get; set; } = 300;
        public double HighMoveAcc { get; set; } = 1000;


        /// <summary>
        /// Read by IsSWPosLimit and IsSWNegLimit. Those comparisons are strict, so a position equal
        /// to a limit still counts as inside the range.
        /// </summary>
        [DisplayName("SW Limit +")]
        public double SWLimitPlus { get; set; } = 100000;
        [DisplayName("SW Limit -")]
        public double SWLimitMinus { get; set; } = -100000;

        [DisplayName("In Pos")]
        public double InPos { get; set; } = 0.01;
 

        [DisplayName("HW Safety Position")]
        public double SafetyPosition { get; set; } = -999;
        #endregion

        public VELNETROMotorConfig(string motorName)
        {
            ConnConfig = null;

            this.Name = motorName;
            // Default ranges of 0 to 1800 and 0 to 500, which GetMoveRange and GetVelocityRange
            // return as they are.
            this.MoveRange = (0, 1800);
            this.VelocityRange = (0, 500);
        }
    }
}
