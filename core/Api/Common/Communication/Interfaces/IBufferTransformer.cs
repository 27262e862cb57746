namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// Represents a class that converts read and write buffers data into a representation which eases binary data trace.
  /// </summary>
  public interface IBufferTransformer
  {
    /// <summary>
    /// Converts the specified read buffer to a string.
    /// The string is used to eases binary trace.
    /// </summary>
    /// <param name="buffer"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    string TraceRead(byte[] buffer, int length);

    /// <summary>
    /// Converts the specified write buffer to a string.
    /// The string is used to eases binary trace.
    /// </summary>
    /// <param name="buffer"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    string TraceWrite(byte[] buffer, int length);

    /// <summary>
    /// bufferLength is passed by ref and may change, so read the valid length from it after the
    /// call and not from bufferOut.Length.
    /// </summary>
    void ReadTransformation(byte[] bufferIn, ref int bufferLength, out byte[] bufferOut);
    /// <summary>
    /// Both the buffer and its length are passed by ref; the caller must send the returned buffer
    /// and length.
    /// </summary>
    void WriteTransformation(ref byte[] buffer, ref int bufferLength);
  }
}
