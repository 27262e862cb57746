using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Write
{
    /// <summary>
    /// Prepares a write to a module (DeviceModuleInteraction): fills in the convertor and the
    /// answer condition passed by reference.
    /// </summary>
    public interface IWriteInitModule
    {
        bool InitializeWrite(ref DataConvertorModuleWriteBase dataConvertor_, ref Condition answer_);
    }
}
