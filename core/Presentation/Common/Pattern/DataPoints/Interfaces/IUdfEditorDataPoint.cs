/*
 * Editor data point tied to a channel, readable through UdfChannel and changed only through
 * SetChannel, and to a replaceable device data item set; ValueChanged announces value changes.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;
using System;

namespace Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces
{
    interface IUdfEditorDataPoint : IEditorDataPoint, ICommonDataPoint, IBaseDataPoint
    {
        event EventHandler<EventArgs> ValueChanged;

        int UdfChannel { get; }

        DeviceDataItemsSet UdfCollection { get; set; }

        void SetChannel(int channelId_);
    }
}
