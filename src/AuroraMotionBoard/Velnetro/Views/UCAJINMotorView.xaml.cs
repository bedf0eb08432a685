/*
 * Hosts an operator panel for one VELNETRO axis and the view model behind it. The control builds
 * the view model from a device manager and a device id, makes it the DataContext, and swaps in a
 * fresh one when the X or Z axis option is checked. Visibility controls polling:
 * CMD_VisibleChanged with true reloads acceleration, deceleration, jog speed and manual speed from
 * the motor config and starts both timers, and false stops them. Jog buttons start a jog on left
 * button down and stop the axis on mouse up, so the axis jogs only while the button is held. Move
 * commands store the target and velocity in the motor before calling DoMove.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AuroraMotionBoard.Velnetro.Views
{
    using Aurora.Api.Devices;
    using Aurora.View;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;

    /// <summary>
    /// UCAJINMotorView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UCAJINMotorView : UserControl
    {

        /// <summary>
        /// Leaves ViewModel null. SetDataContext must run before the control becomes visible or a
        /// jog button is pressed, because those handlers dereference ViewModel.
        /// </summary>
        public UCAJINMotorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so every instance shares the manager last passed to the two-argument
        /// constructor. The axis handlers below use it.
        /// </summary>
        public static Aurora.Api.Manager.IDeviceManager _devMngr;

        Aurora.IAuroraEnvironment _aurora;
        public UCAJINMotorView(Aurora.Api.Manager.IDeviceManager devMngr, string deviceId)
        {

            InitializeComponent();
            _devMngr = devMngr;

            this.ViewModel = new UCAJINMotorViewModel(_devMngr, deviceId);
            this.DataContext = ViewModel;
        }

        private UCAJINMotorViewModel ViewModel = null;

        public void SetDataContext(Aurora.Api.Manager.IDeviceManager devMngr, string deviceId)
        {
            // The old view model's timers are stopped first. A new view model starts with its timers
            // stopped. Monitoring resumes only when VisibleChanged(true) is raised again.
            this.ViewModel?.CMD_VisibleChanged.Execute(false);
            this.ViewModel = new UCAJINMotorViewModel(devMngr, deviceId);
            this.DataContext = ViewModel;
        }



        /// <summary>
        /// Preview (tunneling) events reach this control before the button handles the press.
        /// Releasing the mouse stops the axis that the press started jogging.
        /// </summary>
        private void BtnJog_P_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.StopEmergency(null);
        }

        private void BtnJog_P_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Jogs at the view model's JogSpeed, not at a config preset.
            this.ViewModel.JogUp();
        }

        private void BtnJog_M_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.StopEmergency(null);
        }

        private void BtnJog_M_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.JogDown();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue is a boxed bool, which VisibleChanged unboxes.
            this.ViewModel.CMD_VisibleChanged.Execute(e.NewValue);
        }

        private void XAxis_Checked(object sender, RoutedEventArgs e)
        {
            // These ids must match the ids the motors were registered under in the device manager,
            // or the new view model gets no motor.
            string XAxisName = "VELNETROStageMotorX";
            SetDataContext(_devMngr, XAxisName);
        }

        private void ZAxis_Checked(object sender, RoutedEventArgs e)
        {
            var ZAxisName = "VELNETROStageMotorZ";
            SetDataContext(_devMngr, ZAxisName);
        }
    }

    /// <summary>
    /// Polls one VELNETROMotor through two UI-thread timers and forwards operator commands to it. The
    /// commands show a dialog whenever a motor call returns nonzero.
    /// </summary>
    public class UCAJINMotorViewModel : Aurora.View.NotifyPropertyChangedBase
    {
        #region property
        //Sensor
        private bool bSensor_P = false;
        /// <summary>
        /// IsPSensor and IsMSensor show the hardware limit inputs, and IsSPSensor and IsSNSensor
        /// show the software limits. All four are refreshed by OnMonitorTime.
        /// </summary>
        public bool IsPSensor
        {
            get => this.bSensor_P;
            set => SetProperty(ref bSensor_P, value);
        }

        private bool bSensor_M = false;
        public bool IsMSensor
        {
            get => this.bSensor_M;
            set => SetProperty(ref bSensor_M, value);
        }

        private bool bSensor_H = false;
        /// <summary>
        /// Set from IsHomeCompleted, so it is true only when the board's home result is
        /// HOME_SUCCESS.
        /// </summary>
        public bool IsHomeSignal
        {
            get => this.bSensor_H;
            set => SetProperty(ref bSensor_H, value);
        }

        private bool isSPSensor = false;
        public bool IsSPSensor
        {
            get => this.isSPSensor;
            set => SetProperty(ref isSPSensor, value);
        }

        private bool isSNSensor = false;
        public bool IsSNSensor
        {
            get => this.isSNSensor;
            set => SetProperty(ref isSNSensor, value);
        }

        /// <summary>
        /// Comes from the board's in-position signal through ReadInposition, not from the 0.05
        /// tolerance of IsReachedTargetPosition.
        /// </summary>
        private bool bInPosition = false;
        public bool IsInPos
        {
            get => this.bInPosition;
            set => SetProperty(ref bInPosition, value);
        }

        private bool? isInit = null;
        /// <summary>
        /// Copied from VELNETROMotor.IsInit on each monitor tick, so it stays null until the Init
        /// command has run once.
        /// </summary>
        public bool? IsInit
        {
            get => this.isInit;
            set => SetProperty(ref isInit, value);
        }

        /// <summary>
        /// The first position-timer tick overwrites these initial values.
        /// </summary>
        private double dCurrentPos = 12345.6;
        public double CurrentPos
        {
            get => this.dCurrentPos;
            set => SetProperty(ref dCurrentPos, value);
        }

        /// <summary>
        /// Public field behind CmdPos. Writing it directly bypasses SetProperty, so no change
        /// notification is raised.
        /// </summary>
        public double dCmdPos = 45678.9;

        public double CmdPos
        {
            get => this.dCmdPos;
            set => SetProperty(ref dCmdPos, value);
        }

        public double dVelocity = 0;

        public double Velocity
        {
            get => this.dVelocity;
            set => SetProperty(ref dVelocity, value);
        }

        private bool bServoAlarm = false;

        public bool IsServoAlarm
        {
            get => this.bServoAlarm;
            set => SetProperty(ref bServoAlarm, value);
        }


        private double homeRate = 0;
        public double HomeRate
        {
            get => this.homeRate;
            set => SetProperty(ref homeRate, value);
        }

        private bool isMoving = false;
        public bool IsMoving
        {
            get => this.isMoving;
            set => SetProperty(ref isMoving, value);
        }

        private bool isBufferRunning = false;
        public bool IsBufferRunning
        {
            get => this.isBufferRunning;
            set => SetProperty(ref isBufferRunning, value);
        }

        private bool _IsServoOn = false;

        public bool IsServoOn
        {
            get => this._IsServoOn;
            set => SetProperty(ref _IsServoOn, value);
        }


        /// <summary>
        /// Acc, Dec and Speed are reloaded from the motor config each time the view becomes
        /// visible, which replaces any operator edits. MoveABS and MoveINC send them to the motor.
        /// </summary>
        private double _Acc = 0;

        public double Acc
        {
            get => _Acc;
            set => SetProperty(ref _Acc, value);
        }

        private double _Dec = 0;

        public double Dec
        {
            get => _Dec;
            set => SetProperty(ref _Dec, value);
        }


        private double _Jerk = 0;

        public double Jerk
        {
            get => _Jerk;
            set => SetProperty(ref _Jerk, value);
        }

        /// <summary>
        /// MoveABS sends it as an absolute target, and MoveINC sends it as the relative value for
        /// MoveREL.
        /// </summary>
        private double _TargetPos = 0;

        public double TargetPos
        {
            get => _TargetPos;
            set => SetProperty(ref _TargetPos, value);
        }

        private double _Speed = 0;

        public double Speed
        {
            get => _Speed;
            set => SetProperty(ref _Speed, value);
        }

        private string _Buffer;

        public string Buffer
        {
            get => _Buffer;
            set => SetProperty(ref _Buffer, value);
        }

        /// <summary>
        /// Reset to the config's MidJogSpeed on each show. JogUp and JogDown pass it as the jog
        /// velocity.
        /// </summary>
        private double _JogSpeed = 0;

        public double JogSpeed
        {
            get => _JogSpeed;
            set => SetProperty(ref _JogSpeed, value);
        }

        private readonly Aurora.Api.Logger LOG = new Aurora.Api.Logger("ACSMotor");

        private string _motorAxis = "ZAxis";

        #endregion

        public ICommand CMD_VisibleChanged { get; }
        public ICommand CMD_Init { get; }
        public ICommand CMD_ClearAlarm { get; }
        public ICommand CMD_Home { get; }
        public ICommand CMD_RunBuffer { get; }
        public ICommand CMD_MoveABS { get; }
        public ICommand CMD_MoveINC { get; }
        public ICommand CMD_StopSlow { get; }
        public ICommand CMD_StopEmergency { get; }
        public ICommand CMD_ServoOn { get; }

        public ICommand CMD_MotorAxisChanged { get; }

        public ICommand CMD_ReScan { get; }

        static readonly TimeSpan TIMESPAN_NORMAL = TimeSpan.FromMilliseconds(300);
        static readonly TimeSpan TIMESPAN_FREQUENT = TimeSpan.FromMilliseconds(100);

        private readonly Aurora.Api.Manager.IDeviceManager DeviceManager;

        /// <summary>
        /// DispatcherTimer ticks run on the dispatcher that created the timer, so every device read
        /// in a tick runs on the UI thread and holds it for that duration.
        /// </summary>
        private readonly DispatcherTimer MonitorTimer;

        private readonly DispatcherTimer CurrentPosUpdateTimer;

        /// <summary>
        /// Fixed for the life of the view model. Switching axis builds a new view model instead of
        /// changing this field.
        /// </summary>
        private readonly VELNETROMotor ActivatedMotor;


        public UCAJINMotorViewModel(Aurora.Api.Manager.IDeviceManager devMngr, string deviceId)
        {
            this.DeviceManager = devMngr;

            // The 'as' cast gives null when the id names another device type, and every timer tick
            // and command then throws NullReferenceException.
            this.ActivatedMotor = this.DeviceManager[deviceId] as VELNETROMotor;

            CMD_VisibleChanged = new DelegateCommand(VisibleChanged);
            CMD_Init = new DelegateCommand(Init);
            CMD_ClearAlarm = new DelegateCommand(ClearAlarm);
            CMD_Home = new DelegateCommand(Home);
            CMD_RunBuffer = new DelegateCommand(RunBuffer);
            CMD_MoveABS = new DelegateCommand(MoveABS);
            CMD_MoveINC = new DelegateCommand(MoveINC);
            CMD_StopSlow = new DelegateCommand(StopSlow);
            CMD_StopEmergency = new DelegateCommand(StopEmergency);
            CMD_ServoOn = new DelegateCommand(ServoOn);
            CMD_MotorAxisChanged = new DelegateCommand(OnMotorAxisChanged);
            CMD_ReScan = new DelegateCommand(ReScan);


            MonitorTimer = CreateTimer(TIMESPAN_NORMAL, OnMonitorTime);
            CurrentPosUpdateTimer = CreateTimer(TIMESPAN_FREQUENT, OnCurrentPosUpdateTime);
            // The position timer is created with TIMESPAN_FREQUENT and then reset here to
            // TIMESPAN_NORMAL, so both timers tick every 300 ms.
            CurrentPosUpdateTimer.Interval = TIMESPAN_NORMAL;
        }

        private void OnMotorAxisChanged(object obj)
        {
            // Only stores the string. Polling and commands keep using ActivatedMotor, which is
            // fixed at construction.
            _motorAxis = (string)obj;
        }

        private void ReScan(object obj)
        {
            ActivatedMotor.MotorReScan();
        }

        /// <summary>
        /// The timer is returned stopped; VisibleChanged starts and stops it.
        /// </summary>
        private DispatcherTimer CreateTimer(TimeSpan interval, Action onTime)
        {
            var timer = new DispatcherTimer();
            timer.Tick += (s, e) => onTime();
            timer.Interval = interval;

            return timer;
        }

        private void VisibleChanged(object obj)
        {
            // The parameter must be a boxed bool. Any other type throws InvalidCastException, and
            // null throws NullReferenceException.
            var visible = (bool)obj;

            if (visible)
            {
                // The config is fetched again on every show, so changes to it appear the next time
                // the panel is shown. A config of another type makes conf null and throws on the
                // next line.
                VELNETROMotorConfig conf = this.DeviceManager.GetDeviceConfig(this.ActivatedMotor.DeviceId) as VELNETROMotorConfig;
                this.Acc = conf.Acceleration;
                this.Dec = conf.Deceleration;
                this.JogSpeed = conf.MidJogSpeed;
                this.Speed = conf.ManualSpeed; 

                MonitorTimer.Start();
                CurrentPosUpdateTimer.Start();
            }
            else
            {
                // Stopping both timers ends all device polling for this view model.
                MonitorTimer.Stop();
                CurrentPosUpdateTimer.Stop();
            }
        }

        private void OnMonitorTime()
        {
            // Each property is read by its own device call on every tick. The two software-limit
            // reads each fetch the position again.
            IsInit = ActivatedMotor.IsInit;
            IsServoOn = ActivatedMotor.IsServoOn();
            IsHomeSignal = ActivatedMotor.IsHomeCompleted();
            IsServoAlarm = ActivatedMotor.IsAlarm();
            IsMoving = ActivatedMotor.IsMoving();
            IsInPos = ActivatedMotor.ReadInposition();
            IsPSensor = ActivatedMotor.IsHWPosLimit();
            IsMSensor = ActivatedMotor.IsHWNegLimit();
            IsSPSensor = ActivatedMotor.IsSWPosLimit();
            IsSNSensor = ActivatedMotor.IsSWNegLimit();
        }
        private void OnCurrentPosUpdateTime()
        {
            // CmdPos shows the target stored by the last SetTargetPosition, not a commanded
            // position read from the board.
            CurrentPos = ActivatedMotor.GetCurrentPosition();
            CmdPos = ActivatedMotor.GetTargetPosition();
            Velocity = ActivatedMotor.GetFeedbackVelocity();
        }

        private void Init(object obj)
        { 
            int ret = ActivatedMotor.Init();
            // The result is written into the motor, not only here, so the next monitor tick copies
            // it back into IsInit. VELNETROMotor.Init returns 0, so this sets true.
            ActivatedMotor.IsInit = ret == 0;
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }
         
        private void ServoOn(object obj)
        {
            int ret = 0;
            // Toggles the servo: reads the current state and requests the opposite. A result of
            // -2000 comes from VELNETROMotor.ServoOn when the device call returns false.
            if (ActivatedMotor.IsServoOn() == false)
            {
                ret = ActivatedMotor.ServoOn(true);
            }
            else
            {
                ret = ActivatedMotor.ServoOn(false);
            }

            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }

        internal void StopEmergency(object obj)
        {
            // The stop result is discarded, so a failed stop shows no dialog.
            ActivatedMotor.EmergencyStop();    
        }

        private void StopSlow(object obj)
        {
            // Uses the same device Stop as StopEmergency; only this path reports a nonzero result.
            var ret = ActivatedMotor.DoStop();
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }

        internal void JogUp()
        {
            // Acceleration and deceleration come from the motor config inside DoJog, not from this
            // view model's Acc and Dec.
            var ret = ActivatedMotor.DoJog((int)JogDirection.plus, JogSpeed);
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }

        internal void JogDown()
        {
            var ret = ActivatedMotor.DoJog((int)JogDirection.minus, JogSpeed);
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }

        internal void Home(object obj)
        {
            // Goes through the Motor base class's Home entry point, and its return code is checked
            // like the other commands.
            int ret = ((Motor)ActivatedMotor).Home();

            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }

        internal void ClearAlarm(object obj)
        {
            var ret = ActivatedMotor.ClearAlarm();
            // VELNETROMotor.ClearAlarm always returns 0, so this dialog never appears.
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
        }


        internal void ServoOn(bool isOn)
        {
        }

        private void MoveABS(object obj)
        {
            ((Motor)ActivatedMotor).SetTargetPosition(TargetPos, TargetPosType.Absolute);
            // SetTargetPosition is an override, so the call through the Motor cast still runs
            // VELNETROMotor's version, which only stores the values. Both values must be stored
            // before DoMove reads them.
            ActivatedMotor.SetVelocity(this.Speed, this.Acc, this.Dec);
            // With TargetPos 50, Speed 100, Acc 1000 and Dec 1000, this sends MoveABS with 50,
            // 100, 1000, 1000 for the motor's axis.
            var ret = ActivatedMotor.DoMove();
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }

            // Logged whether or not the move call succeeded.
            LOG.D($"Motion MoveACS : {TargetPos}, Speed : {this.Speed}", nameof(MoveABS));
        }

        private void MoveINC(object obj)
        {
            ((Motor)ActivatedMotor).SetTargetPosition(TargetPos, TargetPosType.Relatitve);
            // Same sequence as MoveABS, but the Relatitve type makes DoMove send TargetPos to
            // MoveREL instead of MoveABS.
            ActivatedMotor.SetVelocity(this.Speed, this.Acc, this.Dec);
            var ret = ActivatedMotor.DoMove();
            if (ret != 0)
            {
                Aurora.Api.Control.MessageDialog.Show(Application.Current.MainWindow, "Motion"
                                                    , $"Please, Check Motor Status.", Aurora.Api.Control.MessageDialog.Type.OK);
            }
            LOG.D($"Motion MoveInc : {TargetPos}, Speed : {this.Speed}", nameof(MoveINC));
        }

        internal void RunBuffer(object obj)
        {

        }

        internal void ProgramEnd(int bufferNo)
        {

        }

    }
}
