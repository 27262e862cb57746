namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Events;
    using Taldetec.Plugins.Device.DeviceIdent;
    using Taldetec.Protocol.Mbus;
    using Xunit;

    /// <summary>
    /// A device read without a calling plugin is handed to the mask of the loaded plugin whose
    /// family its AlbatrosId (model version of the user data 72 answer) names.
    /// </summary>
    public class DeviceDetectorTests
    {
        // RSP_UD, CI 72: ident 12345678, manufacturer ELS, version 01, medium 04; then the model
        // version (DIF 06, VIF FD 0C, 48 bit): AlbatrosId 020D 0001 0003 (family 020Dh).
        private static readonly byte[] RspUdHeatFamily =
        {
            0x08, 0x05, 0x72,
            0x78, 0x56, 0x34, 0x12, 0x93, 0x15, 0x01, 0x04, 0x2A, 0x00, 0x00, 0x00,
            0x06, 0xFD, 0x0C, 0x03, 0x00, 0x01, 0x00, 0x0D, 0x02,
        };

        [Fact]
        public void The_mask_of_the_plugin_of_the_read_family_is_opened()
        {
            DeviceDetector detector = DeviceDetector.Inst;
            PluginEvent.NewPlugin(this, new FamilyPlugin(901, 0x0214));
            PluginEvent.NewPlugin(this, new FamilyPlugin(902, 0x020D));
            var line = new MeterLine { RspUd = RspUdHeatFamily };
            int openedPlugin = 0;
            EventHandler<NewDeviceCommandEventArgs> onOpen = (sender_, args_) => openedPlugin = args_.PluginId;

            EventManager.OpenDeviceCommand += onOpen;
            try
            {
                // the mask is opened on the GUI thread, so the detection runs in a message loop
                using (var context = new ApplicationContext())
                using (var timer = new Timer { Interval = 10 })
                {
                    timer.Tick += (sender_, args_) =>
                    {
                        timer.Stop();
                        try
                        {
                            detector.DetectDevice(new MbusProtocolAsync(line), null, null, true);
                        }
                        finally
                        {
                            context.ExitThread();
                        }
                    };
                    timer.Start();
                    Application.Run(context);
                }
            }
            finally
            {
                EventManager.OpenDeviceCommand -= onOpen;
            }

            Assert.Equal(902, openedPlugin);
        }
    }
}
