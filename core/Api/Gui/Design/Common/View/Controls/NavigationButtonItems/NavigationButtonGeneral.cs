/*
 * Navigation button that forwards its design and help jump address to SimpleNavigationButton and,
 * on each text refresh, displays the General caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonGeneral : SimpleNavigationButton
    {
        public NavigationButtonGeneral(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Assigned after the base handler runs, so this caption is what remains.
            Text = MlaNode.General.Text;
        }
    }
}
