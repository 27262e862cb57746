using System;
using System.Windows.Forms;

using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
    /// <summary>
    /// Editor page of a device mask: a scrollable grid of one column whose rows hold the page's
    /// editors; a navigator button shows it.
    /// </summary>
    internal abstract class BaseEditorPage : PanelBase, IBaseEditorPage
    {
        #region fields

        protected ContainerGrid _gridLayout;

        private readonly int _rowCount;

        #endregion

        #region properties

        public IBaseView View { get; private set; }

        #endregion

        #region methods

        internal BaseEditorPage(IBaseView parentView_, IOemDesign oemDesign_, int rowCount_)
        {
            View = parentView_;
            _rowCount = rowCount_;

            AutoSize = false;
            AutoScroll = true;
            Dock = DockStyle.Fill;
            oemDesign_.SetTo(this);
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            if (_gridLayout != null)
                return;

            _gridLayout = new ContainerGrid();
            _gridLayout.Dock = DockStyle.Top;
            _gridLayout.ColumnCount = 1;
            _gridLayout.ColumnStyles.Clear();
            _gridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            _gridLayout.RowCount = _rowCount;
            _gridLayout.RowStyles.Clear();
            for (int row = 0; row < _rowCount; ++row)
            {
                _gridLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            Controls.Add(_gridLayout);
        }

        /// <summary>
        /// Puts an editor into the row index_ of the page.
        /// </summary>
        protected void Add(Control editor_, int index_)
        {
            editor_.Dock = DockStyle.Fill;
            _gridLayout.Controls.Add(editor_, 0, index_);
        }

        /// <summary>
        /// Puts a new editor into the next free row of the page; the order of the calls is the order of the rows.
        /// </summary>
        protected T AddNext<T>() where T : Control, new()
        {
            var editor = new T();
            Add(editor, _gridLayout.Controls.Count);
            return editor;
        }

        /// <summary>
        /// Called when the navigator shows the page for parameterising.
        /// </summary>
        public virtual void EditPageUpdate()
        {
        }

        public virtual void PreCreateControls()
        {
        }

        /// <summary>
        /// A page the navigator keeps hidden has no handle yet: it is made here, so the page's
        /// editors exist before the mask's data points take them.
        /// </summary>
        public virtual void PostCreateControls()
        {
            if (!IsHandleCreated)
                CreateHandle();
        }

        #endregion
    }
}
