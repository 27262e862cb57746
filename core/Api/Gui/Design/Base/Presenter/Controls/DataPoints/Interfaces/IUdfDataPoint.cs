/*
 * A data point bound to a DataItemValueBase object and a channel. SetChannel picks the channel,
 * Update and UpdateTitle refresh it, and events report data changes, before and after, and serial
 * number changes.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Common;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces
{
  public interface IUdfDataPoint : IBaseDataPoint
  {
    #region Event

    event EventHandler<EventArgs> DataChanging;
    event EventHandler<EventArgs> DataChanged;

    event EventHandler<SerialNumberChangedEventArgs> SerialNumChanged;

    #endregion Event

    #region Property

    int Native { get; }
    DataItemValueBase UdfObject { get; }
    int UdfChannel { get; }

    #endregion Property

    #region Methods

    void SetChannel(int channelId_);

    void Update();
    void UpdateTitle();

    #endregion Methods
  }
}
