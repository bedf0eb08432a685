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

        public Rig(int boardCount = 1, bool interlock = false, bool simul = false)
        {
            AxlCard.Install(boardCount);
            Manager.Add("IO_Board", IO, null);
            Board = new VELNETRODevice(interlock, Manager, "VELNETRODevice", simul);
            Manager.Add("VELNETRODevice", Board, BoardConfig);
        }
    }
}
