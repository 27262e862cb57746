/*
 * Derives a radio state from two raw items rather than from an editor. Each refresh binds two
 * temporary common data points to the shared item collection and reads their native values. A
 * radio type of zero or less gives not available. Otherwise the second value enables the radio,
 * unless it equals 65535 or cannot be parsed as an integer, which gives disabled.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class RadioStateDataPoint : VirtualDataPoint {
        public RadioStates RadioState { get; private set; }

        /// <summary>
        /// The base receives no editor, so this point only produces RadioState.
        /// </summary>
        public RadioStateDataPoint() : base(null) {
            InitInstance();
        }

        private void InitInstance() {
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            UdfDataPoint dataPointRadioType = new CommonDataPoint(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT, null);
            dataPointRadioType.UdfCollection = UdfCollection;

            UdfDataPoint dataPointWorkingHours = new CommonDataPoint(EDataItem.MIU_WHEE_SI_INFO_PCAL_SHORT_MAX_WX_MEAN_VALUE, null);
            dataPointWorkingHours.UdfCollection = UdfCollection;

            if(dataPointRadioType.Native > 0) {
                int tmpWorkingHours;
                if(int.TryParse(dataPointWorkingHours.Native.ToString(), out tmpWorkingHours)) {
                    if(tmpWorkingHours == 65535) {
                        RadioState = RadioStates.RadioDisabled;
                        return;
                    }
                    RadioState = RadioStates.RadioEnabled;
                    return;
                }
                RadioState = RadioStates.RadioDisabled;
                return;
            }
            RadioState = RadioStates.RadioNotAvailable;
        }
    }
}
