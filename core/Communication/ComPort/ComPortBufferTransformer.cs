/*
 * Passes serial data through unchanged. Both trace methods render the given buffer and length as
 * hex text through Utils. Reads hand back the input array itself, and writes leave the buffer and
 * length as they are.
 */
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Tools;

namespace Taldetec.Communication.ComPort
{
    internal class ComPortBufferTransformer : IBufferTransformer
    {
        public string TraceRead(byte[] buffer_, int length_)
        {
            return Utils.ByteArray2HexStr(buffer_, length_);
        }

        public string TraceWrite(byte[] buffer_, int length_)
        {
            return Utils.ByteArray2HexStr(buffer_, length_);
        }

        public void ReadTransformation(byte[] bufferIn_, ref int bufferLength_, out byte[] bufferOut_)
        {
            // The output aliases the input array, so a caller that changes bufferOut_ also changes
            // bufferIn_; the length is left as is.
            bufferOut_ = bufferIn_;
        }

        public void WriteTransformation(ref byte[] buffer_, ref int bufferLength_)
        {
            // No vendors protocol
        }
    }
}
