/*
 * Gets walk-by delay days from configuration, with a second value returned through an out
 * parameter.
 */
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.Radio
{
    public interface IRadioStuff
    {
        MbusValue GetWalkbyDelayDaysFromConfiguration(out MbusValue mbusValue2_);
    }
}
