/*
 * Navigation button that passes its design and help jump address straight to
 * SimpleNavigationButton and, on each text refresh, shows the MeterReadingsValues caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonMeterReadings : SimpleNavigationButton
    {
        public NavigationButtonMeterReadings(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Set after the base call, so it replaces any Text the base assigned.
            Text = MlaNode.MeterReadingsValues.Text;
        }
    }
}
