/*
 * Disposable data source that raises DataChanged with DataChangedEventArgs when its data changes.
 */
using System;
using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;

namespace Taldetec.Presentation.Common.Pattern.DataManager.Interfaces
{
    public interface ICommonDataManager : IDisposable
    {
        event EventHandler<DataChangedEventArgs> DataChanged;
    }
}
