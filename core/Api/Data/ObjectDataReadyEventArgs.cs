/*
 * Wraps any object as event data of type EDataType.Object, with or without an action id, passing
 * -1 where the string variant passes the text length.
 */
using Taldetec.Api.Threading;

namespace Taldetec.Api.Data
{
    public class ObjectDataReadyEventArgs : DataReadyEventArgs
    {
        public ObjectDataReadyEventArgs(object data_)
            : base(EDataType.Object, -1, data_)
        {
        }

        public ObjectDataReadyEventArgs(EAction actionId_, object data_)
            : base(actionId_, EDataType.Object, -1, data_)
        {
        }
    }
}
