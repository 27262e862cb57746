using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState;
using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;
using System;

namespace Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces
{
    /// <summary>
    /// Class holding and generating editable datacollections for device configuration
    /// </summary>
    public interface IDataManager : IDisposable
    {
        /// <summary>
        /// Raised when the held data changes, so views can refresh their editors.
        /// </summary>
        event EventHandler<DataChangedEventArgs> DataChanged;

        /// <summary>
        /// Device data and configuration data are held as separate sets and passed separately to
        /// SetData.
        /// </summary>
        DeviceDataItemsSet DeviceDataCollection { get; }
        /// <summary>
        /// Configuration data set, kept apart from the device data set above.
        /// </summary>
        DeviceDataItemsSet ConfigDataCollection { get; }

        /// <summary>
        /// Property to get indicate that device has the Rf feature (sending telegrams by radio).
        /// </summary>
        bool HasRadioSettings { get; }
        /// <summary>
        /// Enumeration for indicating if anything for radio transmission has changed or isn't valid.
        /// </summary>
        RadioStates RadioStateValue { get; }

        /// <summary>
        /// Does Customizations on read data. Creates new obejcts.
        /// </summary>
        void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_);
        /// <summary>
        /// Does Customizations on read data. Doesn't create new obejcts.
        /// </summary>
        /// <returns>True, if valid Data is found. Otherwise False.</returns>
        bool ReloadData();
    }
}
