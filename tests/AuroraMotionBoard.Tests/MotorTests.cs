/*
 * Drives the two VELNETROMotor axes, X on card axis 0 and Z on card axis 1, and checks every
 * result against the simulated card. Tests set what would be hardware, such as alarm codes, limit
 * inputs, load ratio and IO inputs, on AxlCard or the IO board, then read it back through motor
 * and board calls. A result of 0 means success and -2000 a refused or failed call. Homing and
 * position moves finish inside the call on this card, so positions can be asserted right after
 * them.
 */
using System.IO;
using Aurora;
using Aurora.Api.Devices;
using AuroraMotionBoard.Velnetro;
using Xunit;

namespace AuroraMotionBoard.Tests
{
    public class MotorTests
    {
        [Fact]
        public void Home_CompletesTheAxis()
        {
            var rig = new Rig().Activate();
            // The card only stores the home method and velocities, so these calls change nothing
            // in how homing ends; it still completes at once.
            Assert.Equal(0, rig.Board.SetHomeMethod(0, 0, 4, 0, 1000, 0));
            Assert.Equal(0, rig.Board.SetHomeVelocity(0, 100, 50, 10, 5, 400, 400));
            Assert.False(rig.X.IsHomeCompleted());

            Assert.Equal(0, rig.X.Home());
            Assert.True(rig.X.IsHomeCompleted());
        }

        [Fact]
        public void Home_IsRefused_WithTheServoOffOrAnAlarm()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.ServoOn(false));
            Assert.Equal(-2000, rig.X.Home());

            // Any nonzero alarm code puts Z in alarm, so its home is refused as well, and neither
            // axis ends homed.
            AxlCard.Axis(1).AlarmCode = 3;
            Assert.Equal(-2000, rig.Z.Home());
            Assert.False(rig.X.IsHomeCompleted() || rig.Z.IsHomeCompleted());
        }

        [Fact]
        public void Move_GoesToTheAbsoluteTarget_AndRelativeAddsToTheCommandedPosition()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.Home());

            Assert.Equal(0, rig.X.Move(40));
            Assert.Equal(40, rig.X.GetCurrentPosition());

            // Relative mode adds -15 to the commanded 40, giving 25, and the board's target
            // position reads that same commanded position.
            Assert.Equal(0, rig.X.Move(-15, Speed.L, TargetPosType.Relatitve));
            Assert.Equal(25, rig.X.GetCurrentPosition());
            Assert.Equal(25, rig.Board.GetTargetPosition(0));
        }

        [Fact]
        public void Move_IsRefusedBeforeHoming()
        {
            var rig = new Rig().Activate();

            // Without a completed home the move is refused and the axis stays at 0.
            Assert.Equal(-2000, rig.X.Move(40));
            Assert.Equal(0, rig.X.GetCurrentPosition());
        }

        [Fact]
        public void Move_WithinAThousandthOfTheTarget_IssuesNoMove()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.Home());
            Assert.Equal(0, rig.X.Move(10));

            // 10.0005 is 0.0005 from the current 10, inside the 0.001 band, so no move is issued
            // and the target stays 10.
            Assert.Equal(0, rig.X.Move(10.0005));
            Assert.Equal(10, rig.Board.GetTargetPosition(0));
        }

        [Fact]
        public void Move_SpeedStep_PicksTheConfiguredSpeed()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.Home());

            Assert.Equal(0, rig.X.Move(10, Speed.H));
            // Speed.H selects the config's HighMoveSpeed, which the card records as the velocity
            // of its last position move.
            Assert.Equal(rig.X._Config.HighMoveSpeed, AxlCard.Axis(0).MoveVelocity);
        }

        [Fact]
        public void Jog_RunsAtTheDirectionTimesTheConfiguredSpeed_UntilStopped()
        {
            var rig = new Rig().Activate();
            rig.X._Config.MidJogSpeed = 30;
            Assert.Equal(0, rig.X.Home());

            // Direction minus times MidJogSpeed 30 gives -30; the card keeps that velocity until a
            // stop, so the axis reports moving.
            Assert.Equal(0, rig.X.Jog(JogDirection.minus, Speed.M));
            Assert.Equal(-30, rig.X.GetFeedbackVelocity());
            Assert.True(rig.X.IsMoving());

            Assert.Equal(0, rig.X.DoStop());
            Assert.Equal(0, rig.X.GetFeedbackVelocity());
            Assert.False(rig.X.IsMoving());
        }

        [Fact]
        public void ServoOn_SwitchesTheServo_AndInitTurnsItBackOn()
        {
            var rig = new Rig().Activate();
            Assert.True(rig.X.IsServoOn());

            Assert.Equal(0, rig.X.ServoOn(false));
            Assert.False(rig.X.IsServoOn());

            Assert.Equal(0, rig.X.Init());
            Assert.True(rig.X.IsServoOn());
        }

        [Fact]
        public void Alarm_BlocksMoves_UntilCleared_AndAmpDisableLeavesTheServoOff()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.Home());
            AxlCard.Axis(0).AlarmCode = 7;
            Assert.True(rig.X.IsAlarm());
            Assert.Equal(-2000, rig.X.Move(10));

            // The card clears the alarm only when the reset output turns on from off, so
            // ClearAlarm must produce that edge for the code to drop to 0 and moves to work again.
            Assert.Equal(0, rig.X.ClearAlarm());
            Assert.False(rig.X.IsAlarm());
            Assert.Equal(0, rig.X.Move(10));

            AxlCard.Axis(0).AlarmCode = 7;
            // AmpDisable is expected to turn the servo off and also leave no alarm showing, even
            // with code 7 set again.
            Assert.True(rig.Board.AmpDisable(0));
            Assert.False(rig.X.IsServoOn());
            Assert.False(rig.X.IsAlarm());
        }

        [Fact]
        public void AxisState_IsReadFromTheCard()
        {
            var rig = new Rig().Activate();
            AxlCard.Axis(1).LoadRatio = 12.5;
            Assert.Equal(0, rig.Z.Home());
            Assert.Equal(0, rig.Z.Move(20));

            Assert.Equal(20, rig.Z.GetCurrentPosition());
            Assert.Equal(20, rig.Board.GetTargetPosition(1));
            Assert.Equal(0, rig.Z.GetFeedbackVelocity());
            Assert.True(rig.Z.ReadInposition());
            Assert.False(rig.Z.IsMoving());
            Assert.Equal(12.5, rig.Board.ReadServoLoadRatio(1));
            Assert.Equal((false, false), rig.Board.ReadLimit(1));
            // Axis 1 with two nodes per board gives board 1 / 2 = 0 and node 1 % 2 = 1, along with
            // the card's fixed module id.
            Assert.Equal((0, 1, (int)Aurora.AuroraLibrary.AXT_MODULE.AXT_SMC_R1V04SIIIHMIV), rig.Board.ReadAxisInfo(1));
            // A 0.1 offset is outside both tolerances, while CheckInside still accepts 0.05, so
            // its band lies between 0.05 and 0.1.
            Assert.True(rig.Z.IsReachedTargetPosition(20));
            Assert.False(rig.Z.IsReachedTargetPosition(20.1));
            Assert.True(rig.Board.CheckInside(20, 20.05));
            Assert.False(rig.Board.CheckInside(20, 20.1));
        }

        [Fact]
        public void HardwareLimits_ShowOnTheirOwnSide()
        {
            var rig = new Rig().Activate();
            AxlCard.Axis(0).NegLimit = true;
            Assert.True(rig.X.IsHWNegLimit());
            Assert.False(rig.X.IsHWPosLimit());

            AxlCard.Axis(0).NegLimit = false;
            AxlCard.Axis(0).PosLimit = true;
            Assert.False(rig.X.IsHWNegLimit());
            Assert.True(rig.X.IsHWPosLimit());

            // Axis 5 lies beyond the card's two axes, so the read fails and both limits are
            // reported as on.
            Assert.Equal((true, true), rig.Board.ReadLimit(5));
        }

        [Fact]
        public void IsReachedTargetPosition_TakesEveryTargetAsReached_InSimulation()
        {
            var rig = new Rig().Activate();
            // The simulation switch is static, so the finally resets it for every test that runs
            // later.
            ApplicationExt.IsSimulation = true;
            try
            {
                Assert.True(rig.X.IsReachedTargetPosition(500));
            }
            finally
            {
                ApplicationExt.IsSimulation = false;
            }
        }

        [Fact]
        public void SoftLimits_ComparePositionWithTheConfig_AndAnUnreadablePositionCountsAsPast()
        {
            var rig = new Rig().Activate();
            rig.X._Config.SWLimitPlus = 15;
            Assert.Equal(0, rig.X.Home());
            Assert.Equal(0, rig.X.Move(20));
            // Position 20 is past SWLimitPlus 15, while nothing is set below 0.
            Assert.True(rig.X.IsSWPosLimit());
            Assert.False(rig.X.IsSWNegLimit());

            Assert.Equal(0, rig.Board.Deactivate());
            // With the board deactivated the position cannot be read, and an unreadable position
            // counts as past the negative soft limit as well.
            Assert.True(rig.X.IsSWNegLimit());
        }

        [Fact]
        public void Interlock_GatesAxis1_OnInput2OnAndInput3Off_AndNeverAxis0()
        {
            var rig = new Rig(interlock: true).Activate();
            Assert.Equal(0, rig.X.Home());
            // With the interlock on, Z needs input 2 on and input 3 off; every input starts off,
            // so Z is refused while X is never gated.
            Assert.Equal(-2000, rig.Z.Home());

            rig.IO._iOUnit.SetDiBit(2, true);
            Assert.Equal(0, rig.Z.Home());
            Assert.Equal(0, rig.Z.Move(10));

            rig.IO._iOUnit.SetDiBit(3, true);
            // Input 3 on blocks Z again while X still moves.
            Assert.Equal(-2000, rig.Z.Move(20));
            Assert.Equal(0, rig.X.Move(20));
        }

        [Fact]
        public void MotorActivation_LoadsTheFile_AndTurnsTheServoOn()
        {
            var rig = new Rig();
            string path = rig.UseParameterFile();
            rig.Activate();
            File.Delete(path);

            Assert.Equal("parameters", AxlCard.Parameters);
            Assert.True(rig.X.IsServoOn());
            // A further motor on axis 0, which X already holds, is expected to be refused with
            // -2000.
            Assert.Equal(-2000, rig.AddMotor("VELNETROStageMotorY", 0).Activate(new VELNETROMotorConfig("VELNETROStageMotorY")));
        }

        [Fact]
        public void MotorActivation_IsRefused_OnAnInactiveBoard()
        {
            var rig = new Rig();
            var motor = rig.AddMotor("VELNETROStageMotorX", 0);

            // The board was never activated, so motor activation fails with -4000000, a code
            // distinct from the -2000 of the motor calls.
            Assert.Equal(-4000000, motor.Activate(rig.Manager.GetDeviceConfig(motor.DeviceId)));
        }
    }
}
