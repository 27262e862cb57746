/*
 * Navigation button that passes its design and help jump address unchanged to
 * SimpleNavigationButton and, on each text refresh, displays the ParameterSettings caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonParameterSettings : SimpleNavigationButton
    {
        public NavigationButtonParameterSettings(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Assigned after the base call, so any Text set there is overwritten.
            Text = MlaNode.ParameterSettings.Text;
        }
    }
}
