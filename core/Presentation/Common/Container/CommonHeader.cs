namespace Taldetec.Presentation.Common.Container
{
    using System;
    using System.Windows.Forms;
    using Controls;
    using Controls.Interfaces;
    using Taldetec.Presentation.Controls; 
    using Interfaces;
    using Oem;
    using Oem.Interfaces;

    /// <summary>
    /// Header panel with a title label in grid cell 0,0 and a delimiter. It is at least 37 px high.
    /// </summary>
    internal class CommonHeader : PanelBase, ICommonHeader
    {
        #region Fields

        /// <summary>
        /// GridLayout panel.
        /// 
        /// This panel contains all Controls below the header.
        /// </summary>
        protected ContainerGrid GridLayout;

        /// <summary>
        /// Title label.
        /// </summary>
        protected CommonLabel TitleLabel;

        private readonly IOemDesign _design = OemDesign.HeaterDesign;

        #endregion

        #region Constructores

        internal CommonHeader()
        {
            this.InitInstance();
        }

        #endregion

        #region GUI

        private void InitInstance()
        {
            this.InitializeProperties();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            // Only the height has a minimum; width stays unconstrained.
            this.MinimumSize = (new System.Drawing.Size(0, 37));

			_design.SetToTitle(this);

            this.ResumeLayout();
        }

        /// <summary>
        /// Initializes all elements behind the header cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            // The grid must exist before the title, because the title is added into its cell 0,0.
            base.CreateOnInstance(sender_, evArgs_);

            this.SetupGridLayout();
            this.SetupTitle();
			this.SetupDelimiter();
        }

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed ahead of the actual controls initialization.
        /// </summary>
        public virtual void PreCreateControls() { }

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed after the actual controls initialization.
        /// </summary>
        public virtual void PostCreateControls() { }

        #region -> Title

        /// <summary>
        /// Returns null until CreateOnInstance has run.
        /// </summary>
        ICommonLabel ICommonHeader.Title
        {
            get { return (this.TitleLabel); }
        }

        private void SetupGridLayout()
        {
            if (this.GridLayout == null)
            {
                this.GridLayout = new ContainerGrid();
                this.Controls.Add(this.GridLayout);
            }
        }

        private void SetupTitle()
        {
            if (!Equals(this.TitleLabel, (null)))
            {
                return;
            }

            TitleLabel = (new CommonLabel());
            InitializeTitle();
            GridLayout.Controls.Add(TitleLabel, 0, 0);
        }

        private void InitializeTitle()
        {
            this.TitleLabel.SuspendLayout();

            this.TitleLabel.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.TitleLabel.AutoSize = (true);
            this.TitleLabel.Margin = (new Padding(5));
            this.TitleLabel.Text = ("<Titeltext der Kopfzeile>");
            this.TitleLabel.TextAlign = (System.Drawing.ContentAlignment.MiddleLeft);

            this.TitleLabel.ResumeLayout();
        }

		#endregion

		#region -> Delimiter

        private HeaderDelimiter _delimiter;

        private void SetupDelimiter()
        {
            if (_delimiter == null)
            {
                _delimiter = (new HeaderDelimiter());

                // The delimiter goes on the panel itself, not into the grid.
                this.Controls.Add(_delimiter);
            }
        }

		#endregion

		#endregion
    }
}
