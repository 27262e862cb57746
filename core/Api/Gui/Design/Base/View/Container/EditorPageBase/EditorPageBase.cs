/*
 * Base for a scrollable editor page. Once it has a parent, it fills the parent while hidden and
 * caps its size from the screen's working area. It can also build a four-column table whose rows
 * size to their content. Activate is left to derived pages.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase
{
    public abstract class EditorPageBase : PanelBase.PanelBase, IEditorPageBase
    {
        /// <summary>
        /// Public field behind NavigationButton, which exposes it only through
        /// ISimpleNavigationButton.
        /// </summary>
        public SimpleNavigationButton _navigationButton;
        public ISimpleNavigationButton NavigationButton => _navigationButton;
        public TableLayoutPanel Table { get; set; }
        public bool IsActivated { get; set; }

        public abstract void Activate();

        protected EditorPageBase(IOemDesign oemDesign_) : base(oemDesign_)
        {
        }

        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            AutoScroll = true;

            // Sizing needs a parent; without one, the page keeps its current size limits and
            // visibility.
            if (Parent != null)
            {
                SuspendLayout();
                Visible = false;
                Dock = DockStyle.Fill;

                // Debug.Print calls are compiled only into debug builds.
                System.Diagnostics.Debug.Print("ComputerScreen WORKING AREA WIDTH = {0}", Screen.FromControl(this).WorkingArea.Width);
                System.Diagnostics.Debug.Print("ComputerScreen WORKING AREA HEIGHT = {0}", Screen.FromControl(this).WorkingArea.Height);
                // The maximum width is half the screen's working width, but at least 500: a
                // 1920-pixel working area gives 960, and an 800-pixel one gives 500. The maximum
                // height is the full working height.
                var maximumSize = 500;
                var screenWorkingAreaWidth = Screen.FromControl(this).WorkingArea.Width / 2;
                if (maximumSize < screenWorkingAreaWidth)
                    maximumSize = screenWorkingAreaWidth;
                System.Diagnostics.Debug.Print("ComputerScreen CONTROL HEIGHT = {0}", Height);
                System.Diagnostics.Debug.Print("ComputerScreen CONTROL WIDTH = {0}", Width);

                MaximumSize = new System.Drawing.Size(maximumSize, Screen.FromControl(this).WorkingArea.Height);

                BringToFront();
                ResumeLayout();
            }
        }

        public void CreateTable(int rows_)
        {
            Table = new TableLayoutPanel();

            Table.Margin = new Padding(1);

            Table.SuspendLayout();
            Table.AutoSize = true;

            Table.RowCount = rows_;
            // Column widths are 252 pixels, all remaining space, 70 pixels and 20 pixels, in that
            // order. Every row sizes to its content.
            Table.ColumnCount = 4;

            //
            // Column
            //
            Table.ColumnStyles.Clear();
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 252f));
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));

            //
            // Row
            //
            Table.RowStyles.Clear();

            for (int i = 0; i < rows_; ++i)
            {
                Table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

            Table.Dock = DockStyle.Top;
            // In WinForms, Anchor and Dock exclude each other and the last one set wins, so on
            // Windows this anchoring replaces the docking set just above.
            Table.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Mono widens an anchored AutoSize table with its page past the page's right edge (its
            // right-aligned values out of sight): off Windows the table stays docked at the top.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                Table.Dock = DockStyle.Top;

            // Brings the page itself, not the table, to the front of its parent.
            BringToFront();

            Table.ResumeLayout();
        }
    }
}
