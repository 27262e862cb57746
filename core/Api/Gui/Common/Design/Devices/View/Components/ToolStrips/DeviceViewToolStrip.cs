/*
 * Builds the tool strip of a device view from five action buttons, each created with the merge
 * action and number that decide its place when the strip is merged into the main tool bar. The
 * buttons are exposed as their concrete types and, through the interface, as IToolStripButtonBase.
 * A derived strip adds buttons in AddCustomButtons and can use InsertAfter to place one next to an
 * existing item.
 */
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips
{
    /// <summary>
    /// Tool strip of a device view. Merged into the main tool bar, its read-out and configure
    /// buttons take the places of the main read-out and configure buttons (7, 8); the other
    /// actions follow them.
    /// </summary>
    public class DeviceViewToolStrip : ToolStripBase, IDeviceViewToolStrip
    {
        #region properties

        /// <summary>
        /// Set only by the constructor and kept for derived tool strips.
        /// </summary>
        protected DeviceComponent Plugin { get; private set; }

        public ReadOutButton ButtonReadOut { get; private set; }
        public ConfiguringButton ButtonConfiguring { get; private set; }
        public ResetErrorStatusButton ButtonResetErrorStatus { get; private set; }
        public ConfigureDefaultParametersButton ButtonConfigureDefaultParameters { get; private set; }
        public SendInstallationTelegramsButton ButtonSendInstallationTelegrams { get; private set; }

        /// <summary>
        /// These return the same instances as the public properties, so a handler attached through
        /// the interface acts on the buttons that sit in Items.
        /// </summary>
        IToolStripButtonBase IDeviceViewToolStrip.ButtonReadOut { get { return ButtonReadOut; } }
        IToolStripButtonBase IDeviceViewToolStrip.ButtonConfiguring { get { return ButtonConfiguring; } }
        IToolStripButtonBase IDeviceViewToolStrip.ButtonResetErrorStatus { get { return ButtonResetErrorStatus; } }
        IToolStripButtonBase IDeviceViewToolStrip.ButtonConfigureDefaultParameters { get { return ButtonConfigureDefaultParameters; } }
        IToolStripButtonBase IDeviceViewToolStrip.ButtonSendInstallationTelegrams { get { return ButtonSendInstallationTelegrams; } }

        #endregion

        #region methods

        public DeviceViewToolStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
            : base(oemDesign_)
        {
            Plugin = plugin_;

            // Replace entries stand in for existing items of the main tool bar, while Insert
            // entries are added among them at their number.
            ButtonReadOut = new ReadOutButton(Design, MergeAction.Replace, 7);
            ButtonConfiguring = new ConfiguringButton(Design, MergeAction.Replace, 8);
            ButtonResetErrorStatus = new ResetErrorStatusButton(Design, MergeAction.Insert, 10);
            ButtonConfigureDefaultParameters = new ConfigureDefaultParametersButton(Design, MergeAction.Insert, 11);
            ButtonSendInstallationTelegrams = new SendInstallationTelegramsButton(Design, MergeAction.Insert, 12);

            // Items are added before AddCustomButtons runs, so an override can find these buttons
            // in Items and insert relative to them.
            Items.AddRange(new ToolStripItem[] { ButtonReadOut, ButtonConfiguring, ButtonResetErrorStatus,
                ButtonConfigureDefaultParameters, ButtonSendInstallationTelegrams });

            // This virtual call runs before the constructor body of any derived class, so an
            // override must not rely on fields that the derived constructor sets.
            AddCustomButtons();
        }

        /// <summary>
        /// Hook for the device families to add their own buttons.
        /// </summary>
        protected virtual void AddCustomButtons()
        {
        }

        protected void InsertAfter(ToolStripItem item_, ToolStripItem newItem_)
        {
            // IndexOf returns -1 for an item that is not in Items, so in that case the new item is
            // inserted at position 0.
            Items.Insert(Items.IndexOf(item_) + 1, newItem_);
        }

        #endregion
    }
}
