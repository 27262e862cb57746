/*
 * Provides a trace hook that accepts a value and its reader and does nothing.
 */
namespace Taldetec.Api.Mbus.ValuesBravovo
{
    public static class MbuTrace
    {
        public static void Write(MbusValue obj_,MbusStreamReader mbusStream_)
        {
        }
    }
}
