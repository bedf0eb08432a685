// Stand-in for the host application's API (Aurora.Api): the host that loads the plug-in is not
// here, so this holds only the members the plug-in calls, in their plainest working form.
using System;

namespace Aurora.Api
{
    public interface IConnConfig
    {
    }

    public interface IDeviceConfig
    {
        IConnConfig ConnConfig { get; set; }
    }

    public enum ResultCode
    {
        ResultOk = 0,
        DeviceActivateFail = -1000,
    }

    /// <summary>
    /// A device the host creates, activates with its config and deactivates.
    /// </summary>
    public abstract class Device
    {
        protected Device()
        {
        }

        protected Device(string deviceId)
        {
            DeviceId = deviceId;
        }

        public string DeviceId { get; }

        public bool IsSimul { get; protected set; }

        public bool IsActivated { get; private set; }

        public int Activate(IDeviceConfig config)
        {
            int result = DoActivate(config);
            IsActivated = result == (int)ResultCode.ResultOk;
            return result;
        }

        public int Deactivate()
        {
            int result = DoDeactivate();
            if (result == (int)ResultCode.ResultOk)
                IsActivated = false;
            return result;
        }

        protected abstract int DoActivate(IDeviceConfig config);

        protected abstract int DoDeactivate();
    }

    /// <summary>
    /// The host's log, written to the console.
    /// </summary>
    public class Logger
    {
        private readonly string _tag;

        public Logger(string tag)
        {
            _tag = tag;
        }

        public void E(string message, string function)
        {
            Write("E", message, function);
        }

        public void D(string message, string function)
        {
            Write("D", message, function);
        }

        public void FuncE(string message, string function)
        {
            Write("E", message, function);
        }

        private void Write(string level, string message, string function)
        {
            Console.WriteLine($"[{level}] {_tag}.{function}: {message}");
        }
    }
}

// Named only by the plug-in's usings.
namespace Aurora.Api.EventHandling
{
    internal static class NamespaceMarker
    {
    }
}
