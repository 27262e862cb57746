/*
 * Sets up a mergeable menu strip named ViewMenuBar with empty text, then applies the main header
 * design to it through SetTo. CreateOnInstance only forwards to the base.
 */
namespace Taldetec.Presentation.Common.Container
{
    using System;
    using Controls;
    using Taldetec.Presentation.Controls;
    using Oem;
    using Oem.Interfaces;

    internal class CommonMenuStrip : MenuStripBase
    {
        private IOemDesign _design;

        internal CommonMenuStrip()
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

            this.AllowMerge = (true);

            // The design is fetched here rather than in a field initializer, so it is applied
            // after AllowMerge is set and before Text and Name.
            this._design = (OemDesign.MainHeaderDesign);
            this._design.SetTo(this);

            this.Text = (string.Empty);
            this.Name = ("ViewMenuBar");

            this.ResumeLayout();
        }

        /// <summary>
        /// Initializes all elements behind the menu strip cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);
        }
    }
}
