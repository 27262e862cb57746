/*
 * A panel that holds DeviceButtons and widens itself to fit the widest button in the active icon
 * size. SetNewSize runs once from the builder and again on every UpdateProgramSettings event. It
 * picks a size from GetPossibleSizes, passes that size to each button, and then sets the panel
 * width from the buttons' minimal widths. The Text size hides the panel instead of laying out its
 * buttons.
 */
using Taldetec.Api.Common.Events;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.DeviceSelection
{
    public class DeviceSelectionPanel : Panel
    {
        private readonly OemDesign _design;
        /// <summary>
        /// Holds the last size other than Text that was applied; requesting Text leaves it
        /// unchanged.
        /// </summary>
        public EDeviceIconSize CurrentSize { get; private set; }
 
        internal DeviceSelectionPanel(DockStyle dockStyle_, OemDesign design_)
        {
            _design = design_;
            InitInstance(dockStyle_);
        }

        private void InitInstance(DockStyle dockStyle_)
        {
            SetupContainer(dockStyle_);

            EventManager.UpdateProgramSettings += OnUpdateProgramSettings;
        }

        private void SetupContainer(DockStyle dockStyle_)
        {
            BackColor = _design.BackColor;
            ForeColor = _design.ForeColor;
            Font = _design.Font;
            Location = new Point(1, 1);
            Margin = new Padding(0);
            Padding = new Padding(5,5,5,5);
            BorderStyle = BorderStyle.Fixed3D;
            Dock = dockStyle_;
            // Starts at 10x10; SetNewSize later replaces the width and keeps the height.
            Size = new Size(10, 10);
            AutoSize = false;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Only Text, with width 0, and ImageAndText, with the widest button, are offered. A
        /// request for Image therefore falls back to another entry in SetNewSize.
        /// </summary>
        public Dictionary<EDeviceIconSize, int> GetPossibleSizes()
        {
            var possibleSizes = new Dictionary<EDeviceIconSize, int>();
            possibleSizes.Add(EDeviceIconSize.Text, 0);
            possibleSizes.Add(EDeviceIconSize.ImageAndText, GetMinimalWidth(EDeviceIconSize.ImageAndText));
            return possibleSizes;
        }

        public void SetNewSize(EDeviceIconSize targetSize_)
        {
            int width = 0;
            var possibleSizes = GetPossibleSizes();
            // Text hides the panel, sets its width to 0 and leaves the buttons and CurrentSize
            // untouched.
            if (targetSize_ == EDeviceIconSize.Text)
            {
                Visible = false;
                Size = new Size(possibleSizes[targetSize_], Size.Height);
                return;
            }
            
            if (possibleSizes.ContainsKey(targetSize_))
            {
                CurrentSize = targetSize_;

                width = possibleSizes[targetSize_];
            }
            else if (possibleSizes.Count > 0)
            {
                CurrentSize = possibleSizes.Last().Key;

                width = possibleSizes[CurrentSize];
            }
           
            if (false == Visible)
            {
                Visible = true;
            }

            // Each button must be resized before measuring, because GetMinimalSize reads the
            // button's current mode through GetTextSize.
            foreach (var ctrl in Controls)
            {
                var deviceBtn = ctrl as DeviceButton;
                if (null != deviceBtn)
                {
                    deviceBtn.SetButtonSize(CurrentSize);
                }
            }

            // The width from possibleSizes was measured before the buttons were resized, so it is
            // compared with a fresh measurement here. Example: the widest button is 100 and the
            // padding is 5+5, so minWidth becomes 110. The width is raised to 110, and the final
            // width is 110 + 10 = 120.
            var minWidth = GetMinimalWidth(CurrentSize);
            {
                if (0 != minWidth)
                {
                    minWidth += Padding.Horizontal;
                }

                if (width < minWidth)
                {
                    width = minWidth;
                }

                Size = new Size(width + Padding.Horizontal, Size.Height);
            }
        }

        /// <summary>
        /// Returns the largest width among the buttons' minimal sizes for the given mode, skipping
        /// empty sizes; it returns 0 when there are no buttons.
        /// </summary>
        private int GetMinimalWidth(EDeviceIconSize targetSize_)
        {
            var minimalBtnSizes = new List<Size>();

            foreach (var ctrl in Controls)
            {
                var deviceBtn = ctrl as DeviceButton;
                if (null != deviceBtn)
                {
                    minimalBtnSizes.Add(deviceBtn.GetMinimalSize(targetSize_));
                }
            }

            int maxWidth = 0;
            foreach (var size in minimalBtnSizes)
            {
                if (size != Size.Empty && size.Width > maxWidth)
                {
                    maxWidth = size.Width;
                }
            }

            return maxWidth;
        }


        private void OnUpdateProgramSettings(object sender_, ProgramSettingsEventArgs evArgs_)
        {
            SetNewSize(evArgs_.Settings.OptDeviceIconSize);
        }
    }
}
