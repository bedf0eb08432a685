using Aurora.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AuroraMotionBoard.Velnetro.Views
{
    /// <summary>
    /// UCAJINDeviceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UCAJINDeviceView : UserControl
    {
        public UCAJINDeviceView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// VELNETRO_Device의 View를 표시하기 위한 모델
    /// </summary>
    public class UCAJINDeviceViewModel
    {
        /// <summary>
        /// Null if the constructor receives a device that is not an VELNETRODevice, and then every
        /// command throws.
        /// </summary>
        public VELNETRODevice _dev;

        public ICommand CMD_RescanLegacy { get; }
        public ICommand CMD_Rescan { get; }
        public ICommand CMD_MotFileLoad { get; }
        public ICommand CMD_ReInit { get; }    

        public UCAJINDeviceViewModel(Aurora.Api.Device dev)
        {
            this._dev = dev as VELNETRODevice;

            CMD_RescanLegacy = new DelegateCommand(OnRescanLegacy);
            CMD_Rescan = new DelegateCommand(OnRescan);
            CMD_MotFileLoad = new DelegateCommand(OnMotFileLoad);
            CMD_ReInit = new DelegateCommand(OnReInit);    
        }

        private void OnReInit(object obj)
        {
            _dev.ReInitialize();    
        }

        private void OnMotFileLoad(object obj)
        {
            _dev.LoadMotFile();
        }


        private void OnRescanLegacy(object obj)
        {
            // -1 is passed as the axis number, which is outside the real axis range of 0 and up.
            _dev.SSCNET_DeviceRescan(-1);
        }
        private void OnRescan(object obj)
        {
            _dev.Rescan();
        }
    }
}
