/*
 * Holds a connection object and an MbusValuesUserData72 object, both untyped, stored as given in
 * the constructor and read-only afterwards.
 */
namespace Taldetec.Api.Common.NewCommands
{
    public class DeviceCommandForwardData
    {
        public object Connection { get; private set; }
        public object MbusValuesUserData72 { get; private set; }

        public DeviceCommandForwardData(object objConnection_, object objMbusValuesUserData72_)
        {
            Connection = objConnection_;
            MbusValuesUserData72 = objMbusValuesUserData72_;
        }
    }
}
