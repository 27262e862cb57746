/*
 * Navigation button that hands its design and help jump address unchanged to
 * SimpleNavigationButton and, whenever its text is refreshed, shows the DeviceInformation caption.
 */
using System;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems
{
    public sealed class NavigationButtonDeviceInformation : SimpleNavigationButton
    {
        public NavigationButtonDeviceInformation(IOemDesign oemDesign_, int helpFileJumpAddress_)
            : base(oemDesign_, helpFileJumpAddress_)
        { }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Assigned after the base call, so this caption is the final Text.
            Text = MlaNode.DeviceInformation.Text;
        }
    }
}
