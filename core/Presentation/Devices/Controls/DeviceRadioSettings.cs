/*
 * A picture box that shows whether a radio setting is activated or deactivated. Each assignment to
 * Status immediately swaps the bitmap from the bundled resources and sets visibility, hiding the
 * control for None.
 */
using System.Drawing;
using Taldetec.Api.Logging;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.View;
using Taldetec.Presentation.Devices.Properties;
using Taldetec.Presentation.Common;
using Taldetec.Presentation.Devices.Controls.Interfaces;

namespace Taldetec.Presentation.Devices.Controls
{
    internal sealed class DeviceRadioSettings : PictureBoxBase, IDeviceRadioSettings
    {
        /// <summary>
        /// Starts as None, but no image or visibility is applied until Status is first assigned.
        /// </summary>
        private RadioSettingsStates status = RadioSettingsStates.None;

        public RadioSettingsStates Status
        {
            get
            {
                return this.status;
            }
            // Every assignment reapplies the image, even when the status is unchanged, and creates
            // a new bitmap each time.
            set
            {
                this.status = value;
                this.SetRadioStatus();
            }
        }

        internal DeviceRadioSettings()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            this.SuspendLayout();

            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;

            this.ResumeLayout();
        }


        /// <summary>
        /// A status with no case here keeps the current image and the control stays shown. Only
        /// None clears the image and hides the control.
        /// </summary>
        private void SetRadioStatus()
        {
            switch (status)
            {
                case RadioSettingsStates.None:
                    this.Image = null;
                    break;

                case RadioSettingsStates.Activated:
                    this.Image = Resources.RadioActivated.ToBitmap();
                    break;

                case RadioSettingsStates.Deactivated:
                    this.Image = Resources.RadioDeactivated.ToBitmap();
                    break;
            }

            this.Visible = (this.status != RadioSettingsStates.None);
        }
    }
}
