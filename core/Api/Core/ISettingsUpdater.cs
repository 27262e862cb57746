namespace Taldetec.Api.Core
{
  /// <summary>
  /// Provides an interface to update settings. 
  /// </summary>
  /// <remarks>
  /// Dirty workaround as long as we haven't worked out a bi-directional connection to the CC.
  /// </remarks>
  public interface ISettingsUpdater
  {
    /// <summary>
    /// Can be replaced as a whole; CreateNew gives a fresh dictionary.
    /// </summary>
    Data.DataValueTypeDictionary Settings { get; set; }
    Data.DataValueTypeDictionary CreateNew();
  }
}
