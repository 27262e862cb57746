/*
 * Describes a property-grid control that shows a selected object, refreshes and clears its data,
 * resets write states, commits pending edits and holds the device data used for updates.
 */
using Taldetec.Api.Data.Device;

namespace Taldetec.Api.GuiItems
{
    public interface IPropertyGridUserControl
    {
        void ClearData();
        void UpdateDataState();
        void ClearWriteState();
        bool CommitChanges();

        object SelectedObject { get; set; }
        bool ShowDescription { get; set; }
        DeviceDataItemsSet DeviceData { get; set; }

        void UpdateData();
    }
}
