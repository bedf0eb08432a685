/*
 * Checks the VELNETRODevice board against the simulated card. Each test builds a Rig, most of them
 * activated, then changes the board config or the card's static state and reads the outcome back
 * through the board and through CAXL or AxlCard. Because AxlCard and its open flag are static,
 * what a test leaves on the card stays until something installs or opens the card again.
 */
using System.IO;
using Aurora.Api;
using AuroraMotionBoard.Velnetro.Views;
using Xunit;

namespace AuroraMotionBoard.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void Activation_OpensTheCard_AndDeactivationClosesIt()
        {
            var rig = new Rig();

            // A result of 0 is ResultCode.ResultOk, so Device.Activate also sets IsActivated;
            // AxlIsOpened then reads the static open flag.
            Assert.Equal(0, rig.Board.Activate(rig.BoardConfig));
            Assert.True(rig.Board.IsActivated);
            Assert.Equal(1, CAXL.AxlIsOpened());

            Assert.Equal(0, rig.Board.Deactivate());
            Assert.False(rig.Board.IsActivated);
            // Deactivation is expected to close the library, so AxlIsOpened goes from 1 back to 0.
            Assert.Equal(0, CAXL.AxlIsOpened());
        }

        [Fact]
        public void Activation_IsRefused_WhenTheCardHasNoBoard()
        {
            var rig = new Rig(boardCount: 0);

            // With no board, activation gives DeviceActivateFail (-1000), and Device.Activate
            // leaves IsActivated false because the result is not ResultOk.
            Assert.Equal((int)ResultCode.DeviceActivateFail, rig.Board.Activate(rig.BoardConfig));
            Assert.False(rig.Board.IsActivated);
        }

        /// <summary>
        /// Each row sets simulation in exactly one place, the config flag or the constructor flag,
        /// so either one alone must make the device simulated and keep the library closed.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void SimulatedActivation_FromConfigOrConstructor_LeavesTheCardClosed(bool configFlag, bool constructorFlag)
        {
            var rig = new Rig(simul: constructorFlag);
            rig.BoardConfig.IsSimul = configFlag;

            Assert.Equal(0, rig.Board.Activate(rig.BoardConfig));
            Assert.True(rig.Board.IsSimul);
            Assert.Equal(0, CAXL.AxlIsOpened());
        }

        [Fact]
        public void CheckModuleInit_FailsForANodeBeyondTheCards()
        {
            var rig = new Rig().Activate();
            Assert.True(rig.Board.CheckModuleInit());

            // With two nodes per board, a third configured motor asks for a node the card lacks.
            rig.BoardConfig.TotalMotorCount = 3;
            Assert.False(rig.Board.CheckModuleInit());
        }

        [Fact]
        public void Rescan_MatchesTheCardsNodesToTheConfig()
        {
            var rig = new Rig().Activate();
            Assert.True(rig.Board.Rescan());
            Assert.Equal(0, rig.Board.DeviceRescan());

            // Three nodes per board no longer match the configured motor count, so the rescan is
            // expected to fail.
            AxlCard.NodesPerBoard = 3;
            Assert.False(rig.Board.Rescan());
        }

        [Fact]
        public void CheckRescan_FailsForAnotherBoard()
        {
            var rig = new Rig().Activate();
            Assert.True(rig.Board.CheckRescan());

            // Board 1 lies past the card's single board, for which the card answers
            // AXT_RT_INVALID_BOARD_NO.
            rig.BoardConfig.UseBoardNo = 1;
            Assert.False(rig.Board.CheckRescan());
        }

        [Fact]
        public void CheckDeviceLive_FailsOnceTheCardIsClosed()
        {
            var rig = new Rig().Activate();
            Assert.True(rig.Board.CheckDeviceLive());

            // Once closed, every card call answers AXT_RT_NOT_OPEN, so the liveness check fails.
            Assert.True(rig.Board.Close());
            Assert.False(rig.Board.CheckDeviceLive());
        }

        [Fact]
        public void ReInitialize_KeepsTheAxisState()
        {
            var rig = new Rig().Activate();
            Assert.Equal(0, rig.X.Home());
            Assert.Equal(0, rig.X.Move(30));

            // The expected state is what AxlOpenNoReset gives and AxlOpen would not, since AxlOpen
            // resets every axis to position 0 with no home result.
            Assert.True(rig.Board.ReInitialize());

            Assert.Equal(30, rig.X.GetCurrentPosition());
            Assert.True(rig.X.IsHomeCompleted());
        }

        [Fact]
        public void LoadMotFile_LoadsTheConfiguredFile_AndFailsForAnEmptyOrMissingPath()
        {
            var rig = new Rig().Activate();
            string path = rig.UseParameterFile();
            Assert.Equal(0, rig.Board.LoadMotFile());
            Assert.Equal("parameters", AxlCard.Parameters);

            File.Delete(path);
            // A missing file makes the card answer AXT_RT_FILE_READ_ERROR, which the board reports
            // as -2000; an empty path is expected to fail with the same code.
            Assert.Equal(-2000, rig.Board.LoadMotFile());

            rig.BoardConfig.MotionSettingsPath = string.Empty;
            Assert.Equal(-2000, rig.Board.LoadMotFile());
        }

        [Fact]
        public void DeviceViewCommands_ReachTheCard()
        {
            var rig = new Rig().Activate();
            var viewModel = new UCAJINDeviceViewModel(rig.Board);
            Assert.Equal(0, rig.X.Home());

            rig.Board.Close();
            viewModel.CMD_ReInit.Execute(null);
            Assert.Equal(1, CAXL.AxlIsOpened());
            Assert.True(rig.X.IsHomeCompleted());

            rig.Board.Close();
            // Unlike ReInit, Rescan is expected to reopen the card with the axis reset, so X loses
            // its home result.
            viewModel.CMD_Rescan.Execute(null);
            Assert.Equal(1, CAXL.AxlIsOpened());
            Assert.False(rig.X.IsHomeCompleted());

            string path = rig.UseParameterFile();
            viewModel.CMD_MotFileLoad.Execute(null);
            Assert.Equal("parameters", AxlCard.Parameters);
            File.Delete(path);
        }
    }
}
