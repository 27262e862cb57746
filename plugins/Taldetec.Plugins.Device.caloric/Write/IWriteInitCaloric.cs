/*
 * Declares the contract for preparing a caloric write. The implementer receives the data convertor
 * and an answer Condition by ref, so it may replace either one, and it returns a bool result.
 */
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.WriteConvertors;

namespace Taldetec.Plugins.Device.caloric.Write
{
    public interface IWriteInitCaloric
    {
        bool InitializeWrite(ref DataConvertorCaloricWriteBase dataConvertor_, ref Condition answer_);
    }
}
