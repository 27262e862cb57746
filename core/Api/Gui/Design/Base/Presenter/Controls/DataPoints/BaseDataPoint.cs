/*
 * Base holder for a data point's title, value, unit and editor state; the setters are protected
 * and virtual so derived classes can act on each change.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints
{
    public abstract class BaseDataPoint : IBaseDataPoint
    {
        public virtual string Title { get; protected set; }

        public virtual string Value { get; protected set; }

        public virtual string Unit { get; protected set; }

        public virtual EditorStateValues Status { get; protected set; }
    }
}
