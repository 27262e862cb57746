/*
 * Editor data point whose container id and item id are both default(EDataItem), so only the label
 * editor is chosen by derived classes.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints
{
    public abstract class VirtualDataPoint : EditorDataPoint
    {
        protected VirtualDataPoint(ILabelEditor editor_) : base(default(EDataItem), default(EDataItem), editor_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
        }
    }
}
