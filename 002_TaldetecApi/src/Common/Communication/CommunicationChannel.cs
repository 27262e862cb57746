namespace Taldetec.Api.Common.Communication
{
  /// <summary>
  /// Event delegate definitions
  /// </summary>
  public delegate void ChannelChangeHandler(object sender_, CommunicationChannel oldChannel_, CommunicationChannel newChannel_);

  /// <summary>
  /// Reports a single channel; ChannelChangeHandler is for when one channel is swapped for another.
  /// </summary>
  public delegate void ChannelHandler(object sender_, CommunicationChannel channel_);
}
