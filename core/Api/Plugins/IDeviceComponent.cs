/*
 * Device plugin contract: description, version, shortcut key, session, a settable action
 * notification, help file, support checks by ulong number or by Devices, and creation of an MDI
 * child form.
 */
namespace Taldetec.Api.Plugins {
  using System.ComponentModel;
  using System.Windows.Forms;
  using Common.NewCommands;
  using Data.DataItems;
  using Device.BusinessObjects;
  using Threading;

  public interface IDeviceComponent: IPlugin {
    string DeviceDescription { get; }
    int DeviceVersion { get; }

    Keys DeviceShortKey { get; }

    /// <summary>
    /// ReadOnly(true) from System.ComponentModel marks DevSession as read-only for property grids.
    /// </summary>
    [ReadOnly(true)]
    DeviceSession DevSession { get; }
    IActionNotification ActionNotification { get; set; }
    string HelpFileName { get; }

    bool IsDeviceSupported(ulong albatrosIdNum_);
    bool IsDeviceSupported(Devices device_);
    
    AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0);
    System.Collections.Generic.IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs();
    void CreateMdiChild(NewDeviceCommand ndc_, Form owner_);
  }
}
