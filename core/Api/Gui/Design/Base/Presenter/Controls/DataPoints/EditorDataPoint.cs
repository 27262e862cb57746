/*
 * Mirrors a data point's value, unit and status into an optional label editor whenever they are
 * assigned, showing the value followed by its unit. With a null editor the values are only stored.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints
{
    public abstract class EditorDataPoint : ConditionDataPoint, IEditorDataPoint
    {
        public ILabelEditor Editor { get; private set; }

        public override string Title
        {
            get => base.Title;
            protected set
            {
                base.Title = value;

                if (Editor == null)
                    return;
            }
        }

        public override string Value
        {
            get
            {
                var value = base.Value;
                return value;
            }
            protected set
            {
                base.Value = value;

                if (Editor == null)
                    return;

                // Example: " 12.5 " with Unit "bar" shows "12.5 bar"; with an empty Unit the final
                // Trim drops the trailing space and shows "12.5". A value equal to "x x x", in any
                // letter case, is shown without a unit, and a null or empty value is written
                // unchanged.
                if (string.IsNullOrEmpty(value) == false)
                {
                    string value1 = value.Trim();

                    if (!value1.Equals("x x x", StringComparison.CurrentCultureIgnoreCase))
                        value1 = string.Format("{0} {1}", value1, Unit);
                    Editor.Value.Text = value1.Trim();
                }
                else
                    Editor.Value.Text = value;
            }
        }

        public override string Unit
        {
            get => base.Unit;
            protected set
            {
                base.Unit = value;
                if (Editor == null)
                    return;

                Editor.Unit.Text = value;
            }
        }

        public override EditorStateValues Status
        {
            get => base.Status;
            protected set
            {
                base.Status = value;
                if (Editor == null)
                    return;

                Editor.Status.Value = value;
            }
        }

        protected EditorDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_)
        {
            InitInstance(editor_);
        }

        protected EditorDataPoint(EDataItem containerId_, EDataItem dataItemId_, ILabelEditor editor_) : base(containerId_, dataItemId_)
        {
            InitInstance(editor_);
        }

        private void InitInstance(ILabelEditor editor_)
        {
            Editor = editor_;
        }

        /// <summary>
        /// Value is cleared before Unit, and an empty value never gets a unit, so the editor shows
        /// empty text whatever the old unit was.
        /// </summary>
        public void Clear()
        {
            Value = string.Empty;
            Unit = string.Empty;
            Status = EditorStateValues.None;
        }

        /// <summary>
        /// The base refresh does the real work, because its assignments go through the overridden
        /// setters above, and those setters update the editor.
        /// </summary>
        protected override void OnRefreshData()
        {
            base.OnRefreshData();

            if (UdfObject == null)
                return;

            if (UdfObject.Valid == false)
                return;

            if (Editor == null)
                return;
        }
    }
}
