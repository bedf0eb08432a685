// Stand-in for the host application's IO board device (AuroraIO): the host registers it as
// "IO_Board", and its digital inputs are set by the host in place of the wiring.
using Aurora.Api;
using AuroraIO.Vendor.PAIX;

namespace AuroraIO
{
    public class IODevice : Device
    {
        public IOUnit _iOUnit = new IOUnit();

        public IODevice(string deviceId) : base(deviceId)
        {
        }

        protected override int DoActivate(IDeviceConfig config)
        {
            return (int)ResultCode.ResultOk;
        }

        protected override int DoDeactivate()
        {
            return (int)ResultCode.ResultOk;
        }
    }
}

namespace AuroraIO.Vendor.PAIX
{
    /// <summary>
    /// The board's digital inputs, all off until the host sets one.
    /// </summary>
    public class IOUnit
    {
        private readonly bool[] _inputs = new bool[32];

        public bool ReadDiBit(int bit)
        {
            return _inputs[bit];
        }

        public void SetDiBit(int bit, bool on)
        {
            _inputs[bit] = on;
        }
    }
}
