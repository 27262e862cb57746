using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.Presenter;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    internal class DeviceMaskBuilder : UiFactory
    {
        /// <summary>
        /// Hides the base Data with the plugin type; the constructor only accepts IDeviceMaskData,
        /// so this is null only when null was passed.
        /// </summary>
        private new IDeviceMaskData Data
        {
            get { return base.Data as IDeviceMaskData; }
        }

        internal DeviceMaskBuilder(IDeviceMaskData runtimeData_) : base(runtimeData_) {}

        public override void ShowView()
        {
            var presenter = new HeatPresenter(Data) as IModelViewPresenter;

            // The as cast yields null if HeatPresenter is not an IModelViewPresenter; Create runs
            // only otherwise.
            if (CanCreatePattern(presenter))
            {
                presenter.Create();
            }
        }
    }
}
