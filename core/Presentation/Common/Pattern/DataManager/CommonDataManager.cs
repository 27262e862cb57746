/*
 * Abstract base of the device data managers: it passes the model and the view to BaseDataManager
 * and adds a public DataChanged event that carries DataChangedEventArgs.
 */
using System;

using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;
using Taldetec.Presentation.Common.Pattern.DataManager.Interfaces;
using Taldetec.Presentation.Pattern.DataManager;
using Taldetec.Presentation.Pattern.Model.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Common.Pattern.DataManager
{
    /// <summary>
    /// Base of the device data managers, whose listeners subscribe to DataChanged.
    /// </summary>
    internal abstract class CommonDataManager : BaseDataManager, ICommonDataManager
    {
        public event EventHandler<DataChangedEventArgs> DataChanged;

        /// <summary>
        /// Protected, so only derived managers create it; both arguments go unchanged to the base.
        /// </summary>
        protected CommonDataManager(IModel model_, IBaseView view_)
            : base(model_, view_)
        {
        }
    }
}
