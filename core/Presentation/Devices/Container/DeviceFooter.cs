/*
 * Extends the common footer with two action buttons once the base footer exists. CreateOnInstance
 * rebuilds the footer grid into three columns, moves the control found at cell (0,0) into the last
 * column and puts the read and parameterise buttons into the first two. CreateActionButton gives
 * both buttons the same layout. The buttons can be reached only through the explicit IDeviceFooter
 * properties.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
    /// <summary>
    /// Footer of a device mask: read out (F3) and parameterise (F4) on the left, the close button
    /// of the common footer on the right.
    /// </summary>
    internal class DeviceFooter : CommonFooter, IDeviceFooter
    {
        #region fields

        private FooterButton _readDevice;
        private FooterButton _paramDevice;

        #endregion

        #region properties

        /// <summary>
        /// Both return null until CreateOnInstance has built the buttons.
        /// </summary>
        ICommonButton IDeviceFooter.ReadDevice { get { return _readDevice; } }
        ICommonButton IDeviceFooter.ParamDevice { get { return _paramDevice; } }

        #endregion

        #region methods

        internal DeviceFooter()
        {
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // Repeated calls return here, so the buttons are added only once.
            if (_readDevice != null)
                return;

            GridLayout.SuspendLayout();

            // The close button of the common footer moves to the last of three columns.
            Control closeView = GridLayout.GetControlFromPosition(0, 0);
            GridLayout.ColumnCount = 3;
            GridLayout.ColumnStyles.Clear();
            // The two auto-sized columns fit the buttons to their own width; the third column, at
            // 100 percent, takes the rest of the footer width.
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            // Moving the close control first frees cell (0,0) for _readDevice; if the base left
            // that cell empty, nothing is moved.
            if (closeView != null)
                GridLayout.SetCellPosition(closeView, new TableLayoutPanelCellPosition(2, 0));

            // The F3 button goes into column 0 and the F4 button into column 1, left of the moved
            // close control.
            _readDevice = CreateActionButton(Keys.F3);
            _paramDevice = CreateActionButton(Keys.F4);
            GridLayout.Controls.Add(_readDevice, 0, 0);
            GridLayout.Controls.Add(_paramDevice, 1, 0);

            GridLayout.ResumeLayout();
        }

        private FooterButton CreateActionButton(Keys actionKey_)
        {
            var button = new FooterButton();
            button.ActionKeycode = actionKey_;
            // Anchored top, bottom and left, the button stretches to the row height and stays at
            // the left edge of its cell.
            button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            button.AutoSize = true;
            button.Margin = new Padding(5);
            Design.SetTo(button);
            return button;
        }

        #endregion
    }
}
