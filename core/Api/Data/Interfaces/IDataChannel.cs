namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This interface contains data object members depending on address word channel.
  /// </summary>
  public interface IDataChannel {
    /// <summary>
    /// Number of address word channel.
    /// </summary>
    int ChannelNumber { get; }

    /// <summary>
    /// if true then process the data items in the channel which is not the current channel.
    /// </summary>
    bool ForceWrite { get; }

    /// <summary>
    /// to be called when the current address word channel is changed.
    /// </summary>
    /// <param name="curChannelNumber_">
    /// new address word channel.
    /// </param>
    /// <param name="prevChannelNumber_">
    /// old address word channel.
    /// </param>
    void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_);

    /// <summary>
    /// Called when the channel this object belongs to is disabled, as opposed to a switch of the
    /// current channel, which goes through CurrentChannelChanged.
    /// </summary>
    void OnOwnChannelDisabled();
  } // interface IDataChannel
} //namespace Taldetec.Api.Data.Interfaces
