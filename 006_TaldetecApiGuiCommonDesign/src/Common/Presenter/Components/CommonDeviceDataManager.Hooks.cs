using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    /// <summary>
    /// What each device family supplies to the common data manager: the data points of its pages,
    /// the filling of its property grids, its header and the showing of the device error status.
    /// </summary>
    public abstract partial class CommonDeviceDataManager
    {
        protected abstract void CreateDataPointsGeneral();
        protected abstract void CreateDataPointsInformation();
        protected abstract void CreateDataPointsConsumption();
        protected abstract void CreateDataPointsStatistics();
        protected abstract void CreateDataPointsRadioSettings();
        protected abstract void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_);
        protected abstract IDeviceHeader GetViewHeader();
        protected abstract void OnShowErrorStatus(object sender_, EventArgs evArgs_);
    }
}
