/*
 * Sets up a mergeable status strip named ViewStatusBar with empty text, then applies the footer
 * design, which CommonFooter also uses. CreateOnInstance only forwards to the base.
 */
namespace Taldetec.Presentation.Common.Container
{
    using System;
    using Controls;
    using Taldetec.Presentation.Controls;
    using Oem;
    using Oem.Interfaces;

    internal class CommonStatusStrip : StatusStripBase
    {
        private readonly IOemDesign _design = OemDesign.FooterDesign;

        internal CommonStatusStrip()
        {
            this.InitInstance();
        }

        private void InitInstance()
        {
            this.InitializeProperties();
            // Properties are set first and the design last, so whatever SetTo changes overrides
            // the values set in InitializeProperties.
            this.ApplyOemSettings();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            this.AllowMerge = (true);

            this.Text = (string.Empty);
            this.Name = ("ViewStatusBar");

            this.ResumeLayout();
        }

        private void ApplyOemSettings()
        {
            _design.SetTo(this);
        }

        /// <summary>
        /// Initializes all elements behind the status strip cell.
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);
        }
    }
}
