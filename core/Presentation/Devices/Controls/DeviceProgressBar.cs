/*
 * A progress bar preset for device screens. On construction it turns on auto-sizing, anchors to
 * the bottom, left and right edges so it stretches with its container's width, and starts at 624
 * by 20 pixels, with layout suspended while these settings are applied.
 */
using System.Drawing;
using Taldetec.Api.Logging;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.View;

namespace Taldetec.Presentation.Devices.Controls
{
    internal sealed class DeviceProgressBar : ProgressBarBase
    {
        internal DeviceProgressBar()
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

            this.AutoSize = true;
            this.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right);

            this.Size = new Size(624, 20);

            this.ResumeLayout();
        }
    }
}
