/*
 * Gives device-specific presenter data managers typed access to the model and view, which are
 * handed to BaseDataManager at construction and cast to the device interfaces on each property
 * read.
 */
namespace Taldetec.Api.Gui.Design.Common.Presenter.Components
{
    using Taldetec.Api.Gui.Design.Base.Presenter.Components;
    using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
    using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;

    public abstract class DeviceDataManager
       : BaseDataManager
    {
        #region Protected - Properties

        #region Model

        protected virtual IDeviceModel Model
        {
            get
            {
                // The as cast returns null instead of throwing when the base model is not an
                // IDeviceModel, so callers must allow for null.
                return base.Model as IDeviceModel;
            }
        }

        #endregion

        #region View

        protected virtual IDeviceView View
        {
            get
            {
                return base.View as IDeviceView;
            }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Taking the device interfaces here keeps what reaches the base in line with the casts in
        /// Model and View.
        /// </summary>
        protected DeviceDataManager(IDeviceModel model_, IDeviceView view_)
           : base(model_, view_)
        {
            // Nothing to do
        }

        #endregion
    }
}
