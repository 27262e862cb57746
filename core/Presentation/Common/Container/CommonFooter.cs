namespace Taldetec.Presentation.Common.Container
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Container.Interfaces;
    using Controls;
    using Controls.Interfaces;
    using Taldetec.Presentation.Controls;
    using Oem;
    using Oem.Interfaces;

    /// <summary>
    /// Footer panel, at least 42 px high, with the close button in grid cell 0,0 and a delimiter.
    /// </summary>
    internal class CommonFooter : PanelBase, ICommonFooter
    {
        #region Fields

        /// <summary>
        /// GridLayout containing all widgets in the footer.
        /// </summary>
        protected ContainerGrid GridLayout;

        /// <summary>
        /// Close view button widget.
        /// </summary>
        protected FooterButton CloseViewButton;

        protected readonly IOemDesign Design = OemDesign.FooterDesign;

        #endregion

        #region GUI

        internal CommonFooter()
        {
            this.InitInstance();
        }

        private void InitInstance()
        {
            this.InitializeProperties();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            this.MinimumSize = (new System.Drawing.Size(0, 42));

            Design.SetTo(this);

            this.ResumeLayout();
        }


        /// <summary>
        /// Initializes all elements behind the footer cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            this.SetupGridLayout();
            // The grid must exist before the close button, because the button is added into it.
            this.SetupCloseView();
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

        #region -> GridLayout

        private void SetupGridLayout()
        {
            if (this.GridLayout == null)
            {
                this.GridLayout = new ContainerGrid();
                this.Controls.Add(this.GridLayout);
            }
        }

        #endregion

        #region -> Close

        /// <summary>
        /// Returns null until CreateOnInstance has run.
        /// </summary>
        ICommonButton ICommonFooter.CloseView
        {
            get { return (this.CloseViewButton); }
        }

        private void SetupCloseView()
        {
            if (this.CloseViewButton == null)
            {
                this.CloseViewButton = new FooterButton();
                this.InitializeCloseView();
                GridLayout.Controls.Add(CloseViewButton, 0, 0);
            }
        }

        private void InitializeCloseView()
        {
            this.CloseViewButton.SuspendLayout();

            // With no Left anchor, the button keeps to the right side of its cell, 15 px clear of
            // anything to its left.
            this.CloseViewButton.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.CloseViewButton.AutoSize = (true);
            this.CloseViewButton.Margin = (new Padding(15, 5, 5, 5));
            this.CloseViewButton.TextAlign = (System.Drawing.ContentAlignment.MiddleCenter);

            this.CloseViewButton.ResumeLayout();
        }

        #endregion

        #region -> Delimiter

        private FooterDelimiter _delimiter;

        private void SetupDelimiter()
        {
            if (_delimiter == null)
            {
                _delimiter = (new FooterDelimiter());

                this.Controls.Add(_delimiter);
            }    
        }

        #endregion

        /// <summary>
        /// Searches only two levels: the footer's direct children and their children, which covers
        /// the grid. Buttons nested deeper are not found. A new dictionary is built on every call.
        /// </summary>
        public Dictionary<Keys, Button> GetActionKeyCodesWithBtn()
        {
            Dictionary<Keys, Button> ackwb = new Dictionary<Keys, Button>();
            foreach (Control c in Controls)
            {
                foreach (Control c1 in c.Controls)
                {
                    FooterButton fb = c1 as FooterButton;
                    if (fb != null)
                    {
                        // Buttons without a key are skipped. Two buttons with the same key make
                        // Add throw ArgumentException.
                        if (fb.ActionKeycode != Keys.None)
                            ackwb.Add(fb.ActionKeycode, fb);
                    }
                }
            }

            return ackwb;
        }
        #endregion
    }
}
