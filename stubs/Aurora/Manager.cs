// Stand-in for the host application's device manager (Aurora.Api.Manager): the host registers each
// device with its config under its id, and the plug-in looks them up.
using System.Collections.Generic;

namespace Aurora.Api.Manager
{
    public interface IDeviceManager
    {
        Device this[string deviceId] { get; }

        IDeviceConfig GetDeviceConfig(string deviceId);
    }

    /// <summary>
    /// The host's implementation. An id that was never added gives null.
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        private readonly Dictionary<string, (Device Device, IDeviceConfig Config)> _devices = new Dictionary<string, (Device, IDeviceConfig)>();

        public void Add(string deviceId, Device device, IDeviceConfig config)
        {
            _devices[deviceId] = (device, config);
        }

        public Device this[string deviceId] => _devices.TryGetValue(deviceId, out var entry) ? entry.Device : null;

        public IDeviceConfig GetDeviceConfig(string deviceId)
        {
            return _devices.TryGetValue(deviceId, out var entry) ? entry.Config : null;
        }
    }
}
