/*
 * Base class and static factory for the view builders. Each Create method constructs one concrete
 * builder and returns it as IShowView, so callers see only ShowView. The runtime data handed to a
 * builder is stored once here and read by subclasses through Data.
 */
using System;
using Taldetec.Presentation.Builder.Factories;
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Builder
{
    public abstract class UiFactory : IShowView
    {
        /// <summary>
        /// Set only in the constructor; null for the main view builder.
        /// </summary>
        private readonly IFactoryData _data;
        public abstract void ShowView();

        protected IFactoryData Data { get { return _data; } }

        protected UiFactory(IFactoryData runtimeData_)
        {
            _data = runtimeData_;
        }

        public static IShowView CreateMainView()
        {
            return new MainViewBuilder();
        }

        public static IShowView CreateDeviceList(IFactoryData runtimeData_)
        {
            return new DeviceListBuilder(runtimeData_);
        }

        public static IShowView CreateTechSupport(IFactoryData runtimeData_)
        {
            return new TechSupportBuilder(runtimeData_);
        }

        public static IShowView CreateAppAbout(IFactoryData runtimeData_)
        {
            return new AppAboutBuilder(runtimeData_);
        }

        /// <summary>
        /// Picks the builder from the plugin's Id: an Id equal to ViewTypes.PluginView as int (5)
        /// gives a DeviceMaskBuilder. Any other Id throws NotSupportedException with the plugin's
        /// ToString as message.
        /// </summary>
        public static IShowView CreatePluginView(IDeviceMaskData runtimeData_)
        {
            switch (runtimeData_.Plugin.Id)
            {
                case (int)ViewTypes.PluginView:
                    return new DeviceMaskBuilder(runtimeData_);

                default:
                    throw new NotSupportedException(runtimeData_.Plugin.ToString());
            }
        }

        /// <summary>
        /// True only for a non-null presenter, so a failed as cast in a subclass skips creation
        /// instead of throwing.
        /// </summary>
        protected bool CanCreatePattern(IModelViewPresenter presenter_)
        {
            return (presenter_ != null);
        }
    }
}
