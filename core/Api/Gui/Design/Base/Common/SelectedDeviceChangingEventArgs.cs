/*
 * Event data raised before a selected-channel change, adding a CancelChanging flag that starts
 * false and that handlers can set; ToString appends the flag to the base text.
 */
namespace Taldetec.Api.Gui.Design.Base.Common {
    public class SelectedDeviceChangingEventArgs : SelectedDeviceChangedEventArgs {
        public bool CancelChanging { get; set; }


        public SelectedDeviceChangingEventArgs(int channelCount_, int channelIdx_, string channelName_, int lastChannelIdx_, string lastChannelName_)
        :
            base (channelCount_, channelIdx_, channelName_, lastChannelIdx_, lastChannelName_) {
            CancelChanging = false;
        }

        public override string ToString() {
            string str = base.ToString();
            str += string.Format(" (CancelChanging={0})", CancelChanging);
            return str;
        }
    }
}
