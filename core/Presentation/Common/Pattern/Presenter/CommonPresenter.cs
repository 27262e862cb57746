using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Pattern.Presenter;

namespace Taldetec.Presentation.Common.Pattern.Presenter
{
    /// <summary>
    /// Base of the device presenters: keeps the factory data; the device presenter creates model
    /// and view when it runs.
    /// </summary>
    internal abstract class CommonPresenter : BasePresenter
    {
        internal CommonPresenter(IFactoryData factoryData_)
            : base(factoryData_)
        {
        }

        protected override void RunInstance()
        {
        }

        protected override void DestroyInstance()
        {
        }
    }
}
