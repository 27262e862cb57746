/*
 * Creates six category instances per device item set and registers them with the base set in the
 * constructor. The registration order is common, meter readings, device information,
 * identification, security, additional. This order differs from the field declaration order. The
 * fields are readonly, so callers can refer to the same category objects that were registered.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Plugins.Device.Data.Categories;

namespace Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration
{
    public abstract class DeviceDataItems : DeviceDataItemsSet
    {
        public readonly DataItemCategory CategoryCommon = new CategoryCommon();
        public readonly DataItemCategory CategoryDeviceIdentification = new CategoryDeviceIdentification();
        public readonly DataItemCategory CategorySecurityInfo = new CategorySecurityInfo();
        public readonly DataItemCategory CategoryMeterReadingsValues = new CategoryMeterReadingsValues();
        public readonly DataItemCategory CategoryDeviceInformation = new CategoryDeviceInformation();
        public readonly DataItemCategory CategoryAdditionalInfo = new CategoryAdditionalInfo();

        protected DeviceDataItems(int pluginId_, int deviceId_)
            : base(pluginId_, deviceId_)
        {
            AddCategory(CategoryCommon);
            AddCategory(CategoryMeterReadingsValues);
            AddCategory(CategoryDeviceInformation);
            AddCategory(CategoryDeviceIdentification);
            AddCategory(CategorySecurityInfo);
            AddCategory(CategoryAdditionalInfo);
        }
    }
}
