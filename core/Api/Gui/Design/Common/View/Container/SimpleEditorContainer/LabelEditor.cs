using System;

using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer
{
    /// <summary>
    /// One value row of an editor page table: title, value, unit and status icon in the four
    /// columns of its row.
    /// </summary>
    public class LabelEditor : LabelEditorHeading, ILabelEditor
    {
        #region fields

        private readonly EditorValue _value;
        private readonly EditorUnit _unit;
        private readonly EditorStatus _status;

        #endregion

        #region properties

        public ILabelBase Value { get { return _value; } }
        public ILabelBase Unit { get { return _unit; } }
        public IEditorStatus Status { get { return _status; } }

        /// <summary>
        /// True shows a value with a leading minus sign in red.
        /// </summary>
        public bool RedIfNegative { get; set; }

        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                _value.Visible = value;
                _unit.Visible = value;
                _status.Visible = value;
            }
        }

        #endregion

        #region methods

        public LabelEditor(IOemDesign oemDesign_, System.Windows.Forms.TableLayoutPanel table_, int row_)
            : this(oemDesign_, table_, row_, 0)
        {
        }

        /// <summary>
        /// A nominal width above 0 is the least width of the value field.
        /// </summary>
        public LabelEditor(IOemDesign oemDesign_, System.Windows.Forms.TableLayoutPanel table_, int row_, int nominalWidth_)
            : base(oemDesign_, table_, row_)
        {
            _value = new EditorValue(oemDesign_);
            _unit = new EditorUnit(oemDesign_);
            _status = new EditorStatus(oemDesign_);

            if (nominalWidth_ > 0)
            {
                _value.MinimumSize = new System.Drawing.Size(nominalWidth_, 0);
            }
            _value.TextChanged += OnValueTextChanged;
        }

        private void OnValueTextChanged(object sender_, EventArgs evArgs_)
        {
            if (RedIfNegative)
            {
                bool isNegative = _value.Text.TrimStart().StartsWith("-");
                _value.ForeColor = isNegative ? System.Drawing.Color.Red : Design.ForeColor;
            }
        }

        public override void CreateControls(object sender_, EventArgs evArgs_)
        {
            base.CreateControls(sender_, evArgs_);

            // The title keeps the first column only; value, unit and status follow it.
            Table.SetColumnSpan((System.Windows.Forms.Control)Title, 1);
            Table.Controls.Add(_value, 1, Row);
            Table.Controls.Add(_unit, 2, Row);
            Table.Controls.Add(_status, 3, Row);
        }

        #endregion
    }
}
