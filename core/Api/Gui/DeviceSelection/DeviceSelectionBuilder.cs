/*
 * Creates the device selection panel, adds DeviceButtons to it and finds the command bound to a
 * shortcut key. Each addition broadcasts the current program settings. The panel reacts to that
 * broadcast by resizing itself and its buttons to the configured icon size.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings;
using Taldetec.Framework;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.DeviceSelection
{
    public sealed class DeviceSelectionBuilder
    {

        public OemDesign OemDesign { get; private set; }

        private DeviceSelectionPanel DeviceSelectionPanel { get; set; }
      
        public DeviceSelectionBuilder(DockStyle dockStyle_, OemDesign design_, EDeviceIconSize visible_)
        {
            InitInstance(dockStyle_, design_, visible_);
        }

        /// <summary>
        /// Returned as a plain Panel so the caller can place it on a form.
        /// </summary>
        public Panel GetDeviceSelectionPanel()
        {
            return DeviceSelectionPanel;
        }

        private void InitInstance(DockStyle dockStyle_, OemDesign design_, EDeviceIconSize deviceIconSize_)
        {
            OemDesign = design_;

            DeviceSelectionPanel = new DeviceSelectionPanel(dockStyle_, design_);
            // The panel has no buttons yet, so this first pass measures zero widths; later
            // settings broadcasts size it again.
            DeviceSelectionPanel.SetNewSize(deviceIconSize_);
        }

        public void AddDevice(DeviceButton button_)
        {
            DeviceSelectionPanel.Controls.Add(button_);
            // WinForms docks controls in reverse z-order, and the buttons use DockStyle.Top.
            // Bringing each new button to the front therefore stacks the buttons top to bottom in
            // the order they were added.
            button_.BringToFront();
            TriggerRealignLayout();
        }

        /// <summary>
        /// Scans the controls in order and returns the first button whose shortcut matches, or null
        /// if none does. After BringToFront the most recently added button comes first, so it wins
        /// when two buttons share a key.
        /// </summary>
        public Command GetCommand(Keys keyCode_)
        {
            foreach (var ctrl in DeviceSelectionPanel.Controls)
            {
                var deviceBtn = ctrl as DeviceButton;
                if (null != deviceBtn)
                {
                    if (deviceBtn.KeyShortcutCode == keyCode_)
                    {
                        return deviceBtn.Command;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Every subscriber to UpdateProgramSettings receives this, not just the panel; the panel
        /// passes the settings' OptDeviceIconSize to SetNewSize.
        /// </summary>
        private void TriggerRealignLayout()
        {
            //Will trigger a layout update.
            EventManager.InvokeUpdateProgramSettings(this, new ProgramSettingsEventArgs(Singleton<FrameworkManager>.Inst.ReadProgramSettings()));
        }

    }
}
