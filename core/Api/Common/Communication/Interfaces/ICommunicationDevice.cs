using System;
using Taldetec.Api.Core.CommonHandlers;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// OnDataReady mechanism
  /// Provides the connection between device plugins and communication plugins.
  /// Each device plugin registers its responding function at the communication channel object.
  /// This function will be called by the communication channel object, 
  /// when new data is available (data ready).
  /// This ensures that a device plugins can remain inactive until any data is received.
  /// </summary>
  /// <remarks>
  /// Old protocols use the variable ProtocolADP.oAppExch.AppEvent in a idle loop to check
  /// whether the communication channel has received some data to detect. 
  /// This forces the protocol to stay in a busy loop actively looking for data to appear.
  /// </remarks>
  public interface ICommunicationDevice
  {
    /// <summary>
    /// This event is used by the protocol to register a event receiver.
    /// The communication channel uses the returned object to fire the event when data
    /// was received.
    /// </summary>
    event OnDataReadyHandler OnDataSend;

    /// <summary>
    /// Used to determine a current offset position in a device. The position is used to
    /// distinguish the penetration depth into the device. The calculation of the position
    /// for example can be based on the hardware address of a memory device.
    /// </summary>
    long Position { get; set; }

    /// <summary>
    /// Used to determine if there is data available in the channel.
    /// This is a quick check, no stream will be read
    /// </summary>
    bool DataReady { get; }

    /// <summary>
    /// If set in the config, then the communication channel has capability 
    /// to set the read position.
    /// Setting the position of a stream means to move to a location in the data 
    /// stream.
    /// </summary>
    bool CanSeek { get; }

    /// <summary>
    /// If set in the config, then the communication channel has capability to 
    /// read by callback. It is possible to register the method by event OnDataReady.
    /// </summary>
    bool CanReadAsync { get; }

    /// <summary>
    /// When the port is busy it can't be used.
    /// </summary>
    bool IsBusy { get; }

    /// <summary>
    /// Check if the connection is available and ready to use
    /// </summary>
    /// <returns></returns>
    bool Init();

    /// <summary>
    /// Opens the communication channel to start a io operation
    /// </summary>
    void Open();

    /// <summary>
    /// Closes the communication channel and releases created resources
    /// </summary>
    void Close();

    /// <summary>
    /// Reads a single byte from channel
    /// </summary>
    /// <returns>A single byte</returns>
    int ReadByte();

    /// <summary>
    /// Reads a buffer from the channel. <br />
    /// May read less bytes than requested.
    /// </summary>
    /// <param name="buffer_">Buffer to contain bytes received from channel.</param>
    /// <exception cref="ArgumentNullException"> If <paramref name="buffer_"/> is null.</exception>
    /// <returns>Number of bytes received, zero if no data was available.</returns>
    int Read(out Byte[] buffer_);

    /// <summary>
    /// Writes a single byte to the channel
    /// </summary>
    /// <param name="value_">byte to be written</param>
    void WriteByte(Byte value_);

    /// <summary>
    /// Writes a buffer to the channel. <br />
    /// May transmit less bytes than requested.
    /// </summary>
    /// <param name="buffer_">Buffer to be transmitted.</param>
    /// <param name="length_">Buffer length to be transmitted.</param>
    /// <exception cref="ArgumentNullException"> If <paramref name="buffer_"/> is null.</exception>
    /// <exception cref="ArgumentOutOfRangeException">If <paramref name="length_"/> is bigger than total buffer length.</exception>
    void Write(Byte[] buffer_, int length_);

    /// <summary>
    /// Breaks asynchronous communication
    /// </summary>
    void BreakAsync();
  }
}
