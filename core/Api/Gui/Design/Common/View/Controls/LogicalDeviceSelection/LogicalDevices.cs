/*
 * Builds a LogicalDevicesBase around a private panel that carries a back color chosen by the
 * caller. The panel stores the color at construction and applies it in PostInitialize after the
 * base call, so it replaces any background that the base initialization sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.LogicalDeviceSelection;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.LogicalDeviceSelection
{
    public class LogicalDevices : LogicalDevicesBase
    {
        #region - Constructor -

        public LogicalDevices(IOemDesign oemDesign_, Color backColor_)
            : base(new LogicalDevicesPanel(oemDesign_, backColor_))
        {}
        #endregion

        #region - Locale PanelBase -

        private class LogicalDevicesPanel : PanelBase
        {
            /// <summary>
            /// Held until PostInitialize. It is not applied in the constructor.
            /// </summary>
            private Color _backColor;

            public LogicalDevicesPanel(IOemDesign oemDesign_, Color backColor_)
                : base(oemDesign_)
            {
                _backColor = backColor_;
            }

            protected override void PostInitialize(object sender_, EventArgs evArgs_)
            {
                base.PostInitialize(sender_, evArgs_);
                // Set after base.PostInitialize, so this color has the last word.
                BackColor = _backColor;
            }
        }
        #endregion
    }
}
