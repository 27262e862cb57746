/*
 * Event data for byte-array payloads: both constructors set the type to EDataType.ByteArray, one
 * also passing an action id.
 */
using Taldetec.Api.Threading;

namespace Taldetec.Api.Data
{
    public class BytesDataReadyEventArgs : DataReadyEventArgs
    {
        public BytesDataReadyEventArgs(int dataLength_, byte[] data_) : base(EDataType.ByteArray, dataLength_, data_){}
        public BytesDataReadyEventArgs(EAction actionId_, int dataLength_, byte[] data_) : 
            base(actionId_, EDataType.ByteArray, dataLength_, data_){}
    }
}
