namespace Taldetec.Presentation.Common.Container
{
    using System;
    using Controls;
    using Taldetec.Presentation.Controls;
    using Interfaces;
    using Oem;
    using Oem.Interfaces;

    /// <summary>
    /// Panel for the view content, styled with the application design. Its grid exists only after
    /// CreateOnInstance, so GridLayout is null before that.
    /// </summary>
    internal class CommonWorkspace : PanelBase, ICommonWorkspace
    {
        #region Fields

        /// <summary>
        /// Central GridLayout-Panel.
        /// 
        /// The entire view is contained within this group
        /// apart from the header area and the footer container.
        /// </summary>
        protected ContainerGrid GridLayout;

        private readonly IOemDesign _design = OemDesign.AppDesign;

        #endregion 

        #region GUI

        internal CommonWorkspace()
        {
            this.InitializeProperties();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            _design.SetTo(this);

            this.ResumeLayout();
        }

        /// <summary>
        /// Initializes all elements behind the workspace cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            this.SetupGridLayout();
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
        public virtual void PostCreateControls()
        {
        }

        private void SetupGridLayout()
        {
            // The null check keeps repeated calls from adding a second grid.
            if (GridLayout == null)
            {
                this.GridLayout = new ContainerGrid();
                this.Controls.Add(this.GridLayout);
            }
        }

        #endregion
    }
}
