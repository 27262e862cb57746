/*
 * Wraps a string as EDataType.String event data, passing its Length to the base; a null string
 * throws NullReferenceException before the base constructor runs.
 */
using Taldetec.Api.Threading;

namespace Taldetec.Api.Data
{
    public class StringDataReadyEventArgs : DataReadyEventArgs
    {
        public StringDataReadyEventArgs(string data_)
            : base(EDataType.String, data_.Length, data_)
        {
        }

        public StringDataReadyEventArgs(EAction actionId_, string data_)
            : base(actionId_, EDataType.String, data_.Length, data_)
        {
        }
    }
}
