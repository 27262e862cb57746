/*
 * Describes a device list control. Callers fill it with SetDevices, query DeviceCount, reset the
 * selection and follow selection changes through paired changing and changed events. It also
 * exposes common appearance properties and writable text.
 */
using System;
using System.Drawing;

namespace Taldetec.Api.Gui.Design.Base.Common.Interfaces
{
  public interface ILogicalDevices : IPropertyTextWR
  {
    #region Event

    event EventHandler<SelectedDeviceChangingEventArgs> SelectedDeviceChanging;
    event EventHandler<SelectedDeviceChangedEventArgs> SelectedDeviceChanged;

    #endregion Event

    #region Methods

    void ResetSelectedDevice();
    void SetDevices(object[] devices_);
    int DeviceCount();

    #endregion Methods

    #region Property

    Color BackColor { get; set; }
    Color ForeColor { get; set; }
    Font Font { get; set; }
    bool Visible { get; set; }
    bool Enabled { get; set; }

    #endregion Property
  }
}
