/*
 * Declares a callback that receives a single modified value item so that the displayed K values
 * can be refreshed.
 */
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    public interface IUpdateDisplayKValues
    {
        void UpdateDisplayOfKValues(DataItemValueBase modifiedValue_);
    }
}
