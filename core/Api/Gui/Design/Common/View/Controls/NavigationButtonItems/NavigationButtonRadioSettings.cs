/*
 * Navigation button that hands its design and help jump address to SimpleNavigationButton and,
 * whenever its text is refreshed, shows the RadioSettings caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonRadioSettings : SimpleNavigationButton
    {
        public NavigationButtonRadioSettings(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Set after the base handler, so this caption is the one shown.
            Text = MlaNode.RadioSettings.Text;
        }
    }
}
