/*
 * Sets up a mergeable tool strip named ViewToolBar with empty text, then applies the main header
 * design, which CommonMenuStrip also uses. CreateOnInstance only forwards to the base.
 */
namespace Taldetec.Presentation.Common.Container
{
    using System;
    using Controls;
    using Taldetec.Presentation.Controls;
    using Oem;
    using Oem.Interfaces;

    internal class CommonToolStrip : ToolStripBase
    {
        private readonly IOemDesign _design;

        internal CommonToolStrip()
        {
            // The design must be assigned before InitInstance, because ApplyOemSettings reads it
            // at the end of construction.
            this._design = OemDesign.MainHeaderDesign;

            this.InitInstance();
        }

        private void InitInstance()
        {
            this.InitializeProperties();
            this.ApplyOemSettings();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            this.AllowMerge = (true);

            this.Text = (string.Empty);
            this.Name = ("ViewToolBar");

            this.ResumeLayout();
        }

        private void ApplyOemSettings()
        {
            this._design.SetTo(this);
        }

        /// <summary>
        /// Initializes all elements behind the tool strip cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);
        }
    }
}
