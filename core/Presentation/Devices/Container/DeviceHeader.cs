/*
 * Extends the common header once the base header exists. CreateOnInstance widens the header grid
 * to four columns and adds a serial-number label and a DeviceRadioSettings control. Both are
 * exposed only through the explicit IDeviceHeader properties, which return null until that has
 * happened.
 */
using System;
using System.Windows.Forms;

using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.Controls.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
    /// <summary>
    /// Header of a device mask: the title (column 0), the serial number (1), room for the logical
    /// device selection of the device (2) and the radio state (3).
    /// </summary>
    internal class DeviceHeader : CommonHeader, IDeviceHeader
    {
        #region fields

        private CommonLabel _serialNumber;
        private DeviceRadioSettings _radioSettings;

        #endregion

        #region properties

        ICommonLabel IDeviceHeader.SerialNumber { get { return _serialNumber; } }
        IDeviceRadioSettings IDeviceHeader.RadioSettings { get { return _radioSettings; } }

        #endregion

        #region methods

        internal DeviceHeader()
        {
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // Repeated calls return here, so the label and the radio control are added only once.
            if (_serialNumber != null)
                return;

            GridLayout.SuspendLayout();
            GridLayout.ColumnCount = 4;
            // Only column 1 is sized in percent: at 100 percent it takes all the width the three
            // auto-sized columns leave, which pushes columns 2 and 3 to the right edge.
            GridLayout.ColumnStyles.Clear();
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            GridLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            _serialNumber = new CommonLabel();
            _serialNumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _serialNumber.AutoSize = true;
            _serialNumber.Margin = new Padding(5);
            _serialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Starts empty, so the cell shows nothing until text is assigned through
            // IDeviceHeader.SerialNumber.
            _serialNumber.Text = string.Empty;
            GridLayout.Controls.Add(_serialNumber, 1, 0);

            _radioSettings = new DeviceRadioSettings();
            // Column 2 gets no control here; the radio control goes into column 3.
            GridLayout.Controls.Add(_radioSettings, 3, 0);

            GridLayout.ResumeLayout();
        }

        #endregion
    }
}
