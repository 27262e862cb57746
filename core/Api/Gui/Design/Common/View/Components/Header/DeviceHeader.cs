/*
 * Builds the fixed-height strip docked at the top of a device view. The constructor creates one
 * inner panel and puts two labels and a radio state picture into it. The properties expose these
 * controls only through their interfaces, so callers can set texts and icons but cannot reach the
 * concrete control types.
 */
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems.HeaderTitle;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems.SerialNumber;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Components.Header
{
    /// <summary>
    /// Header of a device view: the serial number caption (Title) and value (Value) on the left,
    /// the radio state icon on the right.
    /// </summary>
    public class DeviceHeader : Base.View.Container.PanelBase.PanelBase, IDeviceHeader
    {
        #region fields

        private const int HeaderHeight = 32;

        private readonly SimplePanelContainer _innerContainer;
        /// <summary>
        /// The names cross over: the Title property returns this SerialNumber label, and Value
        /// returns the HeaderTitle label on the next line.
        /// </summary>
        private readonly SerialNumber _title;
        private readonly HeaderTitle _value;
        private readonly HeaderRadioState _radioState;

        #endregion

        #region properties

        public IPanelBase InnerContainer { get { return _innerContainer; } }
        public ILabelBase Title { get { return _title; } }
        public ILabelBase Value { get { return _value; } }
        public IHeaderRadioState RadioState { get { return _radioState; } }

        #endregion

        #region methods

        public DeviceHeader(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            // The height comes from HeaderHeight (32) and is not left to AutoResize. Docked Top,
            // the parent stretches the header to its full width and keeps the height fixed.
            AutoResize = false;
            Height = HeaderHeight;
            Dock = DockStyle.Top;

            _innerContainer = new SimplePanelContainer(oemDesign_);
            _title = new SerialNumber(oemDesign_);
            _value = new HeaderTitle(oemDesign_);
            _radioState = new HeaderRadioState(oemDesign_);

            // Only the inner container is a direct child of the header. The three controls below
            // are docked inside it, not inside the header itself.
            Controls.Add(_innerContainer);
            // The labels dock left in the order they are added, the radio state docks right.
            _innerContainer.Controls.Add(_title);
            _innerContainer.Controls.Add(_value);
            _innerContainer.Controls.Add(_radioState);
        }

        #endregion
    }
}
