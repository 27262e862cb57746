/*
 * A WinForms button that stands for one device in a selection strip. It runs its Command when
 * clicked, carries a shortcut key that is used to look the button up, and switches between text,
 * image and image-with-text layouts using images keyed by icon size. SetButtonSize applies a
 * layout and resizes the button. GetMinimalSize tells the containing panel how wide a layout must
 * be. Both depend on GetTextSize, which returns zero once the image-only layout is active. If
 * asked to at construction, the button follows COM port changes and disables itself while the
 * default port is reserved by a session.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Communication;
using Taldetec.Communication.Events;

namespace Taldetec.Api.Gui.DeviceSelection
{
    public class DeviceButton : Button
    {
        /// <summary>
        /// Shared by all instances; SetButtonSize uses it to report an icon size that has no entry
        /// in the image dictionary.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceButton));

        /// <summary>
        /// _design supplies the normal colours, font and pressed colour; _actionDesign supplies the
        /// hover back colour and the border colour.
        /// </summary>
        private readonly OemDesign _design;
        private readonly OemDesign _actionDesign;
        private Dictionary<EDeviceIconSize, Image> _imageDic;
        private string _displayText;
        public Keys KeyShortcutCode { get; private set; }
        public Command Command { get; private set; }
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Starts as None, so GetTextSize measures text normally until InitButton applies
        /// ImageAndText. Afterwards it records the last size passed to SetButtonSize, even one that
        /// was missing from the dictionary.
        /// </summary>
        private EDeviceIconSize _currentSize = EDeviceIconSize.None;
        /// <summary>
        /// Set while OnDeviceButton_Click runs Command.ExecuteMain, so a click that arrives during
        /// that call returns without running the command a second time.
        /// </summary>
        private volatile bool _inDeviceButtonClick = false;

        /// <summary>
        /// The fields must be assigned before InitButton runs, because InitButton reads both
        /// designs and reads _displayText through SetButtonSize and GetTextSize. A null image
        /// dictionary, command or design throws ArgumentNullException; a null display text is not
        /// checked.
        /// </summary>
        public DeviceButton(string displayText_, Dictionary<EDeviceIconSize, Image> imageDic_, Command command_, OemDesign design_, OemDesign actionDesign_, Keys keyShortcutCode_, bool disableOnDeviceInteraction_ = false)
        {
            if (imageDic_ == null)
            {
                throw new ArgumentNullException("imageDic_");
            }
            if (null == command_)
            {
                throw new ArgumentNullException("command_");
            }
            if (null == design_)
            {
                throw new ArgumentNullException("design_");
            }

            if (null == actionDesign_)
            {
                throw new ArgumentNullException("actionDesign_");
            }

            KeyShortcutCode = keyShortcutCode_;
            _design = design_;
            _actionDesign = actionDesign_;
            _imageDic = imageDic_;
            Command = command_;
            _displayText = displayText_;

            // Only buttons built with disableOnDeviceInteraction_ react to port changes; until the
            // first event they stay enabled.
            if (disableOnDeviceInteraction_)
            {
                ComManager.Inst.ComPortChanged += OnBtnComPortChanged;
            }
          
            InitButton(_displayText);
        }

        /// <summary>
        /// Disables the button only when the changed port is the current default and reserved by a
        /// non-empty session Guid. Every other change enables it again, for example a default port
        /// whose reservation is Guid.Empty.
        /// </summary>
        private void OnBtnComPortChanged(object sender_, ComPortChangedEvArgs evArgs_)
        {
            if (null == evArgs_)
                return;

            if (evArgs_.IsCurrentDefault && evArgs_.ReservedBySession != Guid.Empty)
            {
                SetEnableState(false);
            }
            else
            {
                SetEnableState(true);
            }
        }

        /// <summary>
        /// When called from a thread other than the one that owns the handle, the call is re-issued
        /// through Invoke, which blocks until the UI thread has applied it. Enabled is written only
        /// when the value actually changes.
        /// </summary>
        private void SetEnableState(bool enabled_)
        {
            if (InvokeRequired)
            {
                Action setEnableStateAction = () => SetEnableState(enabled_);
                Invoke(setEnableStateAction);
                return;
            }

            if (Enabled != enabled_)
            {
                Enabled = enabled_;
            }
        }

        /// <summary>
        /// Returns 0x0 when the size has no entry or its image is null, so callers treat a missing
        /// image as taking no space.
        /// </summary>
        private Size GetImageSize(EDeviceIconSize targetSize_)
        {
            int width = 0;
            int height = 0;
            if (null != _imageDic && _imageDic.ContainsKey(targetSize_) && null != _imageDic[targetSize_])
            {
                width = _imageDic[targetSize_].Size.Width;
                height = _imageDic[targetSize_].Size.Height;
            }

            var size = new Size(width, height);
            return size;
        }

        /// <summary>
        /// Image mode uses the image size alone. Other modes take whichever of the text and image
        /// sizes is wider, and that size's height comes with it. For example, text 80x15 against an
        /// image of 48x48 gives 80x15. Padding is added only to a non-empty result, and InitButton
        /// sets that padding to 0.
        /// </summary>
        public Size GetMinimalSize(EDeviceIconSize targetSize_)
        {
            var minimalSize = Size.Empty;

            var imageSize = GetImageSize(targetSize_);

            switch (targetSize_)            
            {
                case EDeviceIconSize.Image:
                    minimalSize = imageSize;
                    break;
                default:

                    var renderedTextSize = GetTextSize();
                    if (renderedTextSize.Width < imageSize.Width)
                    {
                        minimalSize = imageSize;
                    }
                    else
                    {
                        minimalSize = renderedTextSize;
                    }
                    break;
            }

            if (minimalSize != Size.Empty)
            {
                minimalSize.Width += Padding.Horizontal;
                minimalSize.Height += Padding.Vertical;
            }

            return minimalSize;
        }

        /// <summary>
        /// Leaving image-only mode first restores the caption and removes the tooltip. A size
        /// missing from the dictionary is logged but still recorded, and the current Image stays in
        /// place; the Text mode also keeps the previous Image. The width equals the image width,
        /// and the height is the image height plus the text height plus the allowance. For example,
        /// a 32x32 image with 15-pixel text gives 32x57, while image-only mode gives 32x32.
        /// </summary>
        public void SetButtonSize(EDeviceIconSize targetSize_)
        {
            int additionalAllowance = 10;

            //Clear old tooltip first
            if (_currentSize == EDeviceIconSize.Image)
            {
                Text = _displayText;
                _toolTip.RemoveAll();
            }

            if (!_imageDic.ContainsKey(targetSize_))
            {
                _log.ErrorFormat("Setting '{0}' was not found or is invalid!", targetSize_.ToString());
            }
            else
            {
                switch (targetSize_)
                {
                    case EDeviceIconSize.Text:
                        break;
                    case EDeviceIconSize.Image:
                        Text = string.Empty;
                        _toolTip.SetToolTip(this, _displayText);
                        additionalAllowance = 0;
                        Image = _imageDic[targetSize_];
                        break;
                    default:
                        Image = _imageDic[targetSize_];
                        break;
                }
            }

            // Must be set before GetTextSize is called below, so that image-only mode measures
            // zero text height.
            _currentSize = targetSize_;
            
            int imageWidth = 0;
            int imageHeight = 0;
            
            if (null != Image)
            {
                imageWidth = Image.Size.Width;
                imageHeight = Image.Size.Height;
            }

            Size = new Size(imageWidth, imageHeight + GetTextSize().Height + additionalAllowance);
        }

        /// <summary>
        /// Returns the text size. Horizontally one letter width is added; in image-only mode the size is zero.
        /// </summary>
        private Size GetTextSize()
        {
            var rtnSize = Size.Empty;
            // The width of one "A" is added as horizontal slack to text measured outside
            // image-only mode.
            int averageWidth = TextRenderer.MeasureText("A", Font).Width;
            rtnSize = TextRenderer.MeasureText(_displayText, Font);

            if (!(_currentSize == EDeviceIconSize.Image))
            {
                rtnSize.Width += averageWidth;
            }
            else
            {
                rtnSize.Height = 0;
                rtnSize.Width = 0;
            }

            return rtnSize;
        }

        /// <summary>
        /// Click is subscribed here exactly once per button. The closing SetButtonSize call expects
        /// an ImageAndText entry in the dictionary; without one it only logs an error.
        /// </summary>
        private void InitButton(string title_)
        {
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = _design.BackColor;
            ForeColor = _design.ForeColor;
            Font = _design.Font;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = _actionDesign.ForeColor;
            FlatAppearance.MouseOverBackColor = _actionDesign.BackColor;
            FlatAppearance.MouseDownBackColor = _design.ForeColor;
            Location = new Point(0, 0);
            Margin = new Padding(0);
            Padding = new Padding(0);
            TextAlign = ContentAlignment.TopCenter;
            Text = title_;

            AutoSize = true;
            ImageAlign = ContentAlignment.BottomCenter;
            Dock = DockStyle.Top;

            Click += OnDeviceButton_Click;
            SetButtonSize(EDeviceIconSize.ImageAndText);
        }

        [STAThread]
        private void OnDeviceButton_Click(object sender_, EventArgs evArgs_)
        {
            if (_inDeviceButtonClick)
                return;

            _inDeviceButtonClick = true;

            Command.ExecuteMain();
            
            // Gives up the rest of the current time slice before the guard is cleared.
            Thread.Sleep(0);
            _inDeviceButtonClick = false;
        }

        protected override void Dispose(bool disposing_)
        {
            // Removing the handler means the ComManager singleton no longer holds a reference to
            // the disposed button. This runs whether or not the button subscribed and regardless
            // of disposing_.
            ComManager.Inst.ComPortChanged -= OnBtnComPortChanged;
            base.Dispose(disposing_);
        }
    }
}
