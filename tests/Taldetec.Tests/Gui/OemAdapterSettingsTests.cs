namespace Taldetec.Tests.Gui
{
    using Taldetec.Api;
    using Taldetec.Presentation.Oem;
    using Xunit;
    using EOEM = Taldetec.Api.Data.DataItems.AlbatrosId.Variants.EOEM;

    /// <summary>
    /// The OEM data of the device masks is filled by OemAdapterSettings from the OEM resources:
    /// the device names, the OEM variants each device plugin accepts (Plugin4...7AlbatrosIdOEMs)
    /// and the company address.
    /// </summary>
    public class OemAdapterSettingsTests
    {
        [Fact]
        public void The_oem_data_carries_the_device_names_oem_lists_and_address_of_the_resources()
        {
            OemData oemData = Singleton<OemData>.Inst;

            Assert.Equal("Caloric", oemData.GetPluginName(4));
            Assert.Equal("Water", oemData.GetPluginName(7));
            Assert.Equal("Heat 5", oemData.OemHeat5());

            for (int pluginId = 4; pluginId <= 7; pluginId++)
            {
                Assert.Equal(new[] { EOEM.Bravovo, EOEM.BravovoReserved }, oemData.GetSupportedAlbatrosIdOEMs(pluginId));
            }
            Assert.Empty(oemData.GetSupportedAlbatrosIdOEMs(3));

            Assert.Equal(Calratro.Oem.Properties.Resources.AboutFormInfos, oemData.GetOemAddress());
            Assert.NotNull(oemData.GetAppLogo());
        }
    }
}
