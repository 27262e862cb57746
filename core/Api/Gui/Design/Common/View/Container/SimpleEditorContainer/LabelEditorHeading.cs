/*
 * Keeps the design, table and row given at construction and creates the title at once, but puts
 * nothing into the table until CreateControls runs. Subclasses such as LabelEditor override
 * Visible and CreateControls to add more controls to the same row.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer
{
    /// <summary>
    /// One heading row of an editor page table: a title over all four columns. CreateControls puts
    /// it into its row of the table.
    /// </summary>
    public class LabelEditorHeading : ILabelEditorHeading
    {
        #region fields

        private readonly EditorTitle _title;
        /// <summary>
        /// Starts true and is what the getter returns, so reading Visible does not depend on the
        /// title control's own Visible, which WinForms reports as false while a parent is hidden.
        /// </summary>
        private bool _visible = true;

        #endregion

        #region properties

        protected IOemDesign Design { get; private set; }
        protected TableLayoutPanel Table { get; private set; }
        protected int Row { get; private set; }

        public ILabelBase Title { get { return _title; } }

        public Padding TitleMargin
        {
            get { return _title.Margin; }
            set { _title.Margin = value; }
        }

        /// <summary>
        /// Shows or hides every control of the row.
        /// </summary>
        public virtual bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _title.Visible = value;
            }
        }

        #endregion

        #region methods

        public LabelEditorHeading(IOemDesign oemDesign_, TableLayoutPanel table_, int row_)
        {
            Design = oemDesign_;
            Table = table_;
            Row = row_;
            _title = new EditorTitle(oemDesign_);
        }

        public virtual void CreateControls(object sender_, EventArgs evArgs_)
        {
            Table.Controls.Add(_title, 0, Row);
            // The span is read from ColumnCount when this runs, so the columns must already be
            // defined: four columns give a span of 4. LabelEditor sets it back to 1 afterwards.
            Table.SetColumnSpan(_title, Table.ColumnCount);
        }

        #endregion
    }
}
