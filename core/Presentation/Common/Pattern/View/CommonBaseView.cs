/*
 * Builds the three-row frame of a device mask window once: CreateInstance fills a ContainerGrid
 * with a header, a workspace and a footer container and adds the grid to the form. Derived views
 * reach and extend those containers through the protected fields, while the Header, Workspace and
 * Footer properties hand them out through their interfaces. All of them stay null until
 * CreateInstance has run.
 */
using System.Windows.Forms;

using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Pattern.View.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Pattern.View;

namespace Taldetec.Presentation.Common.Pattern.View
{
    /// <summary>
    /// Device mask window laid out as a grid of three rows: header (0), workspace (1) and footer
    /// (2). The base places plain containers; the device views put theirs in those cells.
    /// </summary>
    internal abstract class CommonBaseView : MdiChildBaseView, ICommonBaseView
    {
        #region fields

        /// <summary>
        /// Null until CreateInstance runs; it also marks whether the layout has already been built.
        /// </summary>
        protected ContainerGrid GridLayout;

        protected CommonHeader HeaderContainer;
        protected CommonWorkspace WorkspaceContainer;
        protected CommonFooter FooterContainer;

        #endregion

        #region properties

        /// <summary>
        /// Reads and writes Form.MdiParent and adds no logic of its own; as in WinForms, the form
        /// given must be an MDI container.
        /// </summary>
        public new Form MdiParent
        {
            get { return base.MdiParent; }
            set { base.MdiParent = value; }
        }

        /// <summary>
        /// These return null before CreateInstance has created the containers.
        /// </summary>
        public ICommonHeader Header { get { return HeaderContainer; } }
        public ICommonWorkspace Workspace { get { return WorkspaceContainer; } }
        public ICommonFooter Footer { get { return FooterContainer; } }

        #endregion

        #region methods

        internal CommonBaseView(IOemDesign oemDesign_, Form parentView_)
            : base(oemDesign_, parentView_)
        {
        }

        protected override void CreateInstance()
        {
            base.CreateInstance();

            // A second call returns here, so the form never gets a second grid.
            if (GridLayout != null)
                return;

            SuspendLayout();

            GridLayout = new ContainerGrid();
            GridLayout.RowCount = 3;
            // The styles are cleared first so that exactly three row styles match RowCount 3:
            // header and footer take their preferred height, and the workspace row takes all the
            // remaining height.
            GridLayout.RowStyles.Clear();
            GridLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            GridLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            GridLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            GridLayout.ColumnStyles.Clear();
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            HeaderContainer = new CommonHeader();
            WorkspaceContainer = new CommonWorkspace();
            FooterContainer = new CommonFooter();
            GridLayout.Controls.Add(HeaderContainer, 0, 0);
            GridLayout.Controls.Add(WorkspaceContainer, 0, 1);
            GridLayout.Controls.Add(FooterContainer, 0, 2);

            Controls.Add(GridLayout);
            // The grid fills what the (hidden) strips leave.
            GridLayout.BringToFront();

            ResumeLayout();
        }

        #endregion
    }
}
