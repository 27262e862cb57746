/*
 * Declares a data manager holding separate device and configuration data sets, replaced together
 * through SetData; ReloadData reports its outcome as a bool.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Common.Pattern.DataManager.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    public interface IHeatDataManager
        // Base interface
        : ICommonDataManager
    {
        DeviceDataItemsSet DeviceDataCollection { get; }

        DeviceDataItemsSet ConfigDataCollection { get; }

        void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_);

        bool ReloadData();
    }
}
