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

  /// <summary>
  /// One communication link a device plugin can use: its kind, its settings and whether a
  /// session is using it right now. ChannelUsageChanged is raised each time IsInUse changes.
  /// </summary>
  [System.Serializable]
  public class CommunicationChannel
  {
    #region fields
    private bool _isInUse;
    #endregion fields

    #region events
    [field: System.NonSerialized]
    public event ChannelHandler ChannelUsageChanged;
    #endregion events

    #region methods
    public CommunicationChannel(string name_, string description_, CommunicationType.EType cType_, CommunicationSettings settings_)
    {
      Name = name_;
      Description = description_;
      CType = cType_;
      Settings = settings_;
    }

    public override string ToString()
    {
      return string.Format("{0} ({1}): {2}", Name, CType, Settings);
    }
    #endregion methods

    #region properties
    public string Name { get; set; }

    public string Description { get; private set; }

    public CommunicationType.EType CType { get; private set; }

    public CommunicationSettings Settings { get; private set; }

    public bool IsInUse
    {
      get { return _isInUse; }
      set
      {
        if (_isInUse == value)
        {
          return;
        }
        _isInUse = value;
        ChannelHandler handler = ChannelUsageChanged;
        if (handler != null)
        {
          handler(this, this);
        }
      }
    }
    #endregion properties
  }
}
