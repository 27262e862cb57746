using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility {

  /// <summary>
  /// The family gives the AlbatrosId type the read and compared model versions are seen with.
  /// </summary>
  public abstract partial class CheckDataCompatibilityBase {
    public abstract AlbatrosId CreateAlbatrosId(ulong albatrosIdValue_);
  }
}
