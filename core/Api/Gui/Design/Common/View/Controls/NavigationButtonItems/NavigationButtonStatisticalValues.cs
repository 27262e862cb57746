/*
 * Navigation button that forwards its design and help jump address to SimpleNavigationButton and,
 * on each text refresh, shows the StatisticValues caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonStatisticalValues : SimpleNavigationButton
    {
        public NavigationButtonStatisticalValues(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Assigned after the base call, so it overrides any Text the base set.
            Text = MlaNode.StatisticValues.Text;
        }
    }
}
