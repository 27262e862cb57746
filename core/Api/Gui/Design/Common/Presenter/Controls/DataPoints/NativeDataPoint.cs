/*
 * Defines a sealed data point that adds no behaviour to UdfDataPoint; each constructor only
 * forwards its ids to a base constructor.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints
{
    public sealed class NativeDataPoint : UdfDataPoint
    {
        public NativeDataPoint(EDataItem dataItemId)
            : base(dataItemId)
        {
        }

        /// <summary>
        /// The container id goes first, in the same order as the base constructor's arguments.
        /// </summary>
        public NativeDataPoint(EDataItem containerId, EDataItem dataItemId)
            : base(containerId, dataItemId)
        {
        }
    }
}
