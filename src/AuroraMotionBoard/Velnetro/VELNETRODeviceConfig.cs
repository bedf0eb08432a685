/*
 * Holds the settings that VELNETRODevice reads at activation: simulation flag, board number, axis
 * count and motion parameter file path.
 */
using Aurora.Api;
using Aurora.Api.EventHandling;
using Aurora.Api.Manager;
using Aurora.Plugins;
using Aurora.Windows.Converters;
using PropertyTools.DataAnnotations;

namespace AuroraMotionBoard.Velnetro
{
    public class VELNETRODeviceConfig : IDeviceConfig
    {
        public IConnConfig ConnConfig { get; set; }

        [InputFilePath]
        public string MotionSettingsPath { get; set; } = string.Empty;

        public bool IsSimul { get; set; } = false;
        public int UseBoardNo { get; set; } = 0;
        /// <summary>
        /// Used as the axis count, from 0 to TotalMotorCount - 1, by the module, rescan and scan
        /// checks.
        /// </summary>
        public int TotalMotorCount { get; set; } = 2;

        public VELNETRODeviceConfig()
        {
            ConnConfig = new PCIDeviceConfig();
        }
    }

    public class PCIDeviceConfig : IConnConfig
    {
    }
}
