/*
 * Prepares a water write, setting a convertor and an answer Condition by ref and returning a bool.
 */
using Taldetec.Plugins.Device.water.WriteConvertors;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.water.Write
{
    public interface IWriteInitWater
    {
        bool InitializeWrite(
            ref DataConvertorWaterWriteBase dataConvertor_,
            ref Condition answer_);
    }
}
