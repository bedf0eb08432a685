using Aurora.Api;
using Xunit;

namespace AuroraMotionBoard.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void Activation_OpensTheCard_AndDeactivationClosesIt()
        {
            var rig = new Rig();

            Assert.Equal(0, rig.Board.Activate(rig.BoardConfig));
            Assert.True(rig.Board.IsActivated);
            Assert.Equal(1, CAXL.AxlIsOpened());

            Assert.Equal(0, rig.Board.Deactivate());
            Assert.False(rig.Board.IsActivated);
            Assert.Equal(0, CAXL.AxlIsOpened());
        }

        [Fact]
        public void Activation_IsRefused_WhenTheCardHasNoBoard()
        {
            var rig = new Rig(boardCount: 0);

            Assert.Equal((int)ResultCode.DeviceActivateFail, rig.Board.Activate(rig.BoardConfig));
            Assert.False(rig.Board.IsActivated);
        }
    }
}
