/*
 * Navigation button that forwards its design and help jump address to SimpleNavigationButton and,
 * whenever its text is refreshed, shows the MultiParameterSettings caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonMultiParameterSettings : SimpleNavigationButton
    {
        public NavigationButtonMultiParameterSettings(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Comes after the base handler, so this value is the final caption.
            Text = MlaNode.MultiParameterSettings.Text;
        }
    }
}
