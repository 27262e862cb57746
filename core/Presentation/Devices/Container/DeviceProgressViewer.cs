/*
 * Shows a bordered progress panel for device operations: a bold title, a subtitle and a progress
 * bar stacked in a three-row grid. PreCreateControls builds these controls, creating the grid
 * first because the other three add themselves into it. Callers then use Initialize to set the
 * title and step count, PerformStep to advance the bar by one step with an optional subtitle, and
 * Clear to blank everything. All of these dereference the controls, so PreCreateControls must run
 * before them.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container
{
    internal class DeviceProgressViewer : PanelBase, IDeviceProgressViewer
    {
        #region Attributes

        /// <summary>
        /// Protected so derived viewers can reach the layout and the three controls directly.
        /// </summary>
        protected ContainerGrid GridLayout;
        protected CommonLabel ProgressTitle;
        protected CommonLabel ProgressSubTitle;
        protected DeviceProgressBar ProgressBar;

        protected readonly IOemDesign Design = OemDesign.AppDesign;

        #endregion Attributes

        #region Construction

        internal DeviceProgressViewer()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
        }

        #endregion Construction

        #region Initialization

        private void InitializeProperties()
        {
            SuspendLayout();

            //component
            BorderStyle = BorderStyle.Fixed3D;
            // Default width 624 and height 70; the minimum keeps the height from dropping below
            // 70, with no width limit.
            Size = new Size(624, 70);
            MinimumSize = new Size(0, 70);

            Design.SetTo(this);

            ResumeLayout();
        }

        #endregion Initialization

        #region Internal Controls

        #region GridLayout

        /// <summary>
        /// The null guard makes this idempotent; creation, setup and adding to the panel run in
        /// that fixed order.
        /// </summary>
        private void SetupGridLayout()
        {
            if (GridLayout == null)
            {
                CreateGridLayout();
                InitializeGridLayout();
                IntegrateGridLayout();
            }
        }

        private void CreateGridLayout()
        {
            GridLayout = new ContainerGrid();
        }

        private void InitializeGridLayout()
        {
            GridLayout.SuspendLayout();

            GridLayout.ColumnCount = 1;
            GridLayout.LayoutSettings.ColumnCount = 1;
            GridLayout.LayoutSettings.ColumnStyles.Clear();
            GridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));

            GridLayout.RowCount = 3;
            GridLayout.LayoutSettings.RowCount = 3;
            GridLayout.LayoutSettings.RowStyles.Clear();
            GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Title and bar rows size to their content, and the middle subtitle row takes whatever
            // height remains.
            GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
            GridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            GridLayout.ResumeLayout();
        }

        private void IntegrateGridLayout()
        {
            Controls.Add(GridLayout);
        }

        #endregion GridLayout

        #region ProgressTitle

        private void SetupProgressTitle()
        {
            if (ProgressTitle == null)
            {
                CreateProgressTitle();
                InitializeProgressTitle();
                IntegrateProgressTitle();
            }
        }

        private void CreateProgressTitle()
        {
            ProgressTitle = new CommonLabel();
        }

        private void InitializeProgressTitle()
        {
            ProgressTitle.SuspendLayout();

            ProgressTitle.AutoSize = true;
            ProgressTitle.AutoEllipsis = false;
            // Anchored on all four sides, so the label stretches over its whole cell while its
            // text stays left-aligned.
            ProgressTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProgressTitle.Margin = new Padding(5, 5, 5, 5);
            // Placeholder text, shown only until Initialize replaces it.
            ProgressTitle.Text = "<Befehlsname>";
            // Derives a bold variant of the label's current font rather than fixing a font family.
            ProgressTitle.Font = new Font(ProgressTitle.Font, FontStyle.Bold);
            ProgressTitle.TextAlign = ContentAlignment.MiddleLeft;

            ProgressTitle.ResumeLayout();
        }

        private void IntegrateProgressTitle()
        {
            GridLayout.Controls.Add(ProgressTitle, 0, 0);
        }

        #endregion ProgressTitle

        #region ProgressSubTitle

        private void SetupProgressSubTitle()
        {
            if (ProgressSubTitle == null)
            {
                CreateProgressSubTitle();
                InitializeProgressSubTitle();
                IntegrateProgressSubTitle();
            }
        }

        private void CreateProgressSubTitle()
        {
            ProgressSubTitle = new CommonLabel();
        }

        private void InitializeProgressSubTitle()
        {
            ProgressSubTitle.SuspendLayout();

            ProgressSubTitle.AutoSize = true;
            ProgressSubTitle.AutoEllipsis = false;
            ProgressSubTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // No vertical margin, so the subtitle sits tight between the title and the bar.
            ProgressSubTitle.Margin = new Padding(5, 0, 5, 0);
            ProgressSubTitle.Text = "<Sequenzbezeichnung>";
            ProgressSubTitle.TextAlign = ContentAlignment.MiddleLeft;

            ProgressSubTitle.ResumeLayout();
        }

        private void IntegrateProgressSubTitle()
        {
            GridLayout.Controls.Add(ProgressSubTitle, 0, 1);
        }

        #endregion ProgressSubTitle

        #region ProgressBar

        private void SetupProgressBar()
        {
            if (ProgressBar == null)
            {
                CreateProgressBar();
                InitializeProgressBar();
                IntegrateProgressBar();
            }
        }

        private void CreateProgressBar()
        {
            ProgressBar = new DeviceProgressBar();
        }

        private void InitializeProgressBar()
        {
            ProgressBar.SuspendLayout();

            ProgressBar.Margin = new Padding(5, 0, 5, 0);
            // Maximum 0 leaves the bar empty until Initialize sets the real step count.
            ProgressBar.Maximum = 0;
            ProgressBar.Value = 0;
            // A step of 1 means each PerformStep adds one; for example, after Initialize with
            // maximum 4, four steps bring Value from 0 to 4.
            ProgressBar.Step = 1;

            ProgressBar.ResumeLayout();
        }

        private void IntegrateProgressBar()
        {
            GridLayout.Controls.Add(ProgressBar, 0, 2);
        }

        #endregion ProgressBar

        #endregion Internal Controls

        #region IContainer Interface

        public virtual void PreCreateControls()
        {
            SetupGridLayout();
            SetupProgressTitle();
            SetupProgressSubTitle();
            SetupProgressBar();
        }

        public virtual void PostCreateControls()
        {
        }

        #endregion IContainer Interface

        #region IDeviceProgressViewer interface

        /// <summary>
        /// Starts a new run: the subtitle is blanked and the value is reset. Layout is suspended so
        /// the three updates cause a single relayout.
        /// </summary>
        void IDeviceProgressViewer.Initialize(string title_, int maximum_)
        {
            SuspendLayout();

            ProgressTitle.Text = title_;
            ProgressSubTitle.Text = string.Empty;
            ProgressBar.Maximum = maximum_;
            ProgressBar.Value = 0;

            ResumeLayout(true);
        }

        void IDeviceProgressViewer.PerformStep()
        {
            ProgressBar.PerformStep();
        }

        /// <summary>
        /// Sets the subtitle and advances the bar in one layout pass, for example to name the
        /// sequence currently running.
        /// </summary>
        void IDeviceProgressViewer.PerformStep(string subtitle_)
        {
            SuspendLayout();

            ProgressSubTitle.Text = subtitle_;
            ProgressBar.PerformStep();

            ResumeLayout(true);
        }

        /// <summary>
        /// Resets the same state as Initialize, but leaves the title empty and the maximum at 0.
        /// Value is zeroed before Maximum, so it never exceeds the new maximum.
        /// </summary>
        public void Clear()
        {
            ProgressTitle.Text = string.Empty;
            ProgressSubTitle.Text = string.Empty;
            ProgressBar.Value = 0;
            ProgressBar.Maximum = 0;
        }

        #endregion IDeviceProgressViewer interface

    }
}
