using System.IO;
using Aurora.Api.Manager;
using AuroraIO;
using AuroraMotionBoard.Velnetro;
using Xunit;

// The card stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AuroraMotionBoard.Tests
{
    /// <summary>
    /// The host's part, joined as the example joins it: a new card, the IO board, the motion board
    /// and its two motors, registered in the host's device manager.
    /// </summary>
    internal sealed class Rig
    {
        public readonly DeviceManager Manager = new DeviceManager();
        public readonly IODevice IO = new IODevice("IO_Board");
        public readonly VELNETRODeviceConfig BoardConfig = new VELNETRODeviceConfig();
        public readonly VELNETRODevice Board;
        public VELNETROMotor X;
        public VELNETROMotor Z;

        public Rig(int boardCount = 1, bool interlock = false, bool simul = false)
        {
            AxlCard.Install(boardCount);
            Manager.Add("IO_Board", IO, null);
            Board = new VELNETRODevice(interlock, Manager, "VELNETRODevice", simul);
            Manager.Add("VELNETRODevice", Board, BoardConfig);
        }

        /// <summary>
        /// Activates the board, then the motors X (axis 0) and Z (axis 1).
        /// </summary>
        public Rig Activate()
        {
            Assert.Equal(0, Board.Activate(BoardConfig));
            X = AddMotor("VELNETROStageMotorX", 0);
            Z = AddMotor("VELNETROStageMotorZ", 1);
            Assert.Equal(0, X.Activate(Manager.GetDeviceConfig(X.DeviceId)));
            Assert.Equal(0, Z.Activate(Manager.GetDeviceConfig(Z.DeviceId)));
            return this;
        }

        /// <summary>
        /// Points the board's config at a new parameter file holding "parameters"; returns its path.
        /// </summary>
        public string UseParameterFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "parameters");
            BoardConfig.MotionSettingsPath = path;
            return path;
        }

        public VELNETROMotor AddMotor(string deviceId, int axisNo)
        {
            var motor = new VELNETROMotor(deviceId, axisNo, Board);
            Manager.Add(deviceId, motor, new VELNETROMotorConfig(deviceId));
            return motor;
        }
    }
}
