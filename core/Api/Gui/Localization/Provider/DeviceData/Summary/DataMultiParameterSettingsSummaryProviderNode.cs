/*
 * Defines a summary node with no fields or properties; its constructor calls an InitInstance that
 * creates nothing.
 */
namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataMultiParameterSettingsSummaryProviderNode
    {
        public DataMultiParameterSettingsSummaryProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            
        }
    }
}
