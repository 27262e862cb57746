/*
 * Builds the device list view; UiFactory.CreateDeviceList constructs it and the base class keeps
 * the runtime data.
 */
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    internal class DeviceListBuilder : UiFactory
    {
        internal DeviceListBuilder(IFactoryData runtimeData) : base(runtimeData) {}
        public override void ShowView()
        {
        }
    }
}
