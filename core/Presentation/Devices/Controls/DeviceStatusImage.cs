/*
 * A status icon control that shows the bundled information, warning, error or success image for
 * its current state, and hides itself when the state is None. Setting State stores the value,
 * updates the image and visibility, and then raises StateChanged with the new state. The event is
 * raised on every assignment, even when the state is unchanged. The event is implemented
 * explicitly, so subscribers must go through IDeviceStatusImage.
 */
using System;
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
    internal sealed class DeviceStatusImage : PictureBoxBase, IDeviceStatusImage
    {
		/// <summary>
		/// Backing delegate for the explicitly implemented StateChanged event.
		/// </summary>
		private EventHandler<StateChangedEventArgs> _stateChangedHandler;

		event EventHandler<StateChangedEventArgs> IDeviceStatusImage.StateChanged
		{
			add { _stateChangedHandler += value; }
			remove
			{
				if (_stateChangedHandler != null)
				{
					_stateChangedHandler -= value;
				}
			}
		}

		private void InvokeStateChanged(StateChangedEventArgs evArgs_)
		{
			// Copied to a local so a handler removed between the null check and the call cannot
			// leave a null delegate.
			var ev = _stateChangedHandler;

			if (ev != null) ev(this, evArgs_);
		}


        private StatusImageStates _state = StatusImageStates.None;

        public StatusImageStates State
        {
            get { return _state; }
            set
            {
                _state = value;
                SetStatusImage();

				// Raised after the image and visibility are updated, so handlers already see the
				// new picture.
				InvokeStateChanged(new StateChangedEventArgs(_state));
            }
        }


        internal DeviceStatusImage()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
        }

        /// <summary>
        /// Anchored to all four edges with Zoom sizing, so the icon scales with the control and
        /// keeps its aspect ratio.
        /// </summary>
        private void InitializeProperties()
        {
            this.SuspendLayout();

            this.AutoSize = true;
            this.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));

            this.Size = new Size(24, 24);
            
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            this.ResumeLayout();
        }

        /// <summary>
        /// Each call creates a new Bitmap from an icon resource. A state with no case here keeps
        /// the previous image, but the control is still made visible.
        /// </summary>
        private void SetStatusImage()
        {
            this.SuspendLayout();

            switch (_state)
            {
                case StatusImageStates.None:
                    this.Image = null;
                    break;

                case StatusImageStates.Information:
                    this.Image = Resources.statusinformation.ToBitmap();
                    break;

                // Warning and Warned share the warning icon. FatalError, Poor and Bad below share
                // the error icon with Error.
                case StatusImageStates.Warning:
                case StatusImageStates.Warned:
                    this.Image = Resources.statuswarning.ToBitmap();
                    break;

                case StatusImageStates.Error:
                    this.Image = Resources.statuserror.ToBitmap();
                    break;

                case StatusImageStates.FatalError:
                case StatusImageStates.Poor:
                case StatusImageStates.Bad:
                    this.Image = Resources.statuserror.ToBitmap();
                    break;

                case StatusImageStates.Success:
                    this.Image = Resources.statussuccess.ToBitmap();
                    break;
            }

            this.Visible = (_state != StatusImageStates.None);

            this.ResumeLayout();
        }
    }
}
