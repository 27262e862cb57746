/*
 * Builds a compact device-type code from several raw items and shows it with no unit and an
 * expected status. GetDeviceTypeValue picks a radio prefix by model family, may strip its "F", and
 * joins it with an algorithm digit and a sensor code. For example, radio value 1 on a Caloric5
 * model, algorithm 3 and sensor value 1 give "FA-3.2s" when the F-stripping test does not hold.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class DeviceTypeDataPoint : VirtualDataPoint {
        public DeviceTypeDataPoint(ILabelEditor editor_) : base(editor_) {
        }

        private string GetDeviceTypeValue() {
            var iRadioType = GetUdfNativeValue(EDataItem.MIU_WHEE_SI_INFO_RADIO_TYPE, EDataItem.MIU_WHEE_SI_INFO_TYPE_OF_CALC_POINT);
            var sRadioType = string.Empty;
            var diModel = GetUdfObject(EDataItem.MIU_WHEE_CI_MODEL);

            var iDaysPerSaison = GetUdfNativeValue(EDataItem.MIU_WHEE_SI_INFO_DAYS_HEATING_PER_SAISON);

            // Without a model item, the result is just "model?".
            if (diModel == null) return "model?";
            var ai = AlbatrosId.FromString((string)diModel.Value, null);
            // Models of other families leave the prefix empty, so the code then starts with "-".
            switch (ai.FamilyKnown) {
                case AlbatrosId.EFamilyCode.Caloric5:
                    // Only the low two bits are passed, so raw 5 maps through 1 to "FA".
                    sRadioType = GetRadioTypeCaloric5(iRadioType & 3);
                    break;
                case AlbatrosId.EFamilyCode.Caloric5p5:
                    sRadioType = GetRadioTypeCaloric5P5(iRadioType, iDaysPerSaison);
                    break;
            }

            var iTotalHoursOfHeatingTime = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MAX_ENERGY, EDataItem.MIU_WHEE_AI_INFO_TOTAL_NUM_OF_WORKING_HOURS);
            var iTotalHoursOfEvaluation = GetUdfNativeValue(EDataItem.MIU_WHEE_SI_INFO_PCAL_SHORT_MAX_WX_MEAN_VALUE);

            // When the first value is exactly 1 and the second is anything but 65535, each capital
            // "F" is removed, so "FA" becomes "A" and "Fb" becomes "b".
            if (iTotalHoursOfHeatingTime == 1 && iTotalHoursOfEvaluation != 65535)
                sRadioType = sRadioType.Replace("F", string.Empty);

            var iCalculationAlgorithm = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MEANWARE_TYPE, EDataItem.MIU_WHEE_AI_INFO_WATER_INDIC_VALUE);
            var iDualSensor = GetUdfNativeValue(EDataItem.MIU_WHEE_AI_INFO_MAX_ENERGY, EDataItem.MIU_WHEE_AI_INFO_Z_SHIFT);

            var sDeviceType = String.Format("{0}-{1}.{2}s", sRadioType, GetDeviceType(iCalculationAlgorithm), GetSensorType(iDualSensor, false));
            // Algorithm 1 drops the digit and uses the alternate sensor codes, e.g. "AL-ILs" for
            // sensor value 0.
            if (iCalculationAlgorithm == 1) {
                sDeviceType = String.Format("{0}-{1}s", sRadioType, GetSensorType(iDualSensor, true));
            }

            return sDeviceType;
        }

        /// <summary>
        /// Values 1 and 2 share "FA". The initial "AL" is kept only for values outside 0 to 3.
        /// </summary>
        private string GetRadioTypeCaloric5(int iRadioType_) {
            var sRadioType = "AL";
            switch (iRadioType_) {
                case 0:
                    sRadioType = "AL";
                    break;
                case 1:
                case 2:
                    sRadioType = "FA";
                    break;
                case 3:
                    sRadioType = "Fb";
                    break;
            }
            return sRadioType;
        }

        /// <summary>
        /// Values 1, 2, 9 and 10 also depend on whether the days item is zero. For example, 2 gives
        /// "FO" at 0 days and "FC" otherwise. Unlisted values stay "AL".
        /// </summary>
        private string GetRadioTypeCaloric5P5(int iRadioType_, int iDaysPerSaison_) {
            var sRadioType = "AL";
            switch (iRadioType_) {
                case 0:
                    sRadioType = "AL";
                    break;
                case 1:
                case 2:
                    sRadioType = (iDaysPerSaison_ == 0) ? "FO" : "FC";
                    break;
                case 3:
                    sRadioType = "Fc";
                    break;
                case 9:
                case 10:
                    sRadioType = (iDaysPerSaison_ == 0) ? "FA" : "FS";
                    break;
                case 11:
                    sRadioType = "Fb";
                    break;
            }
            return sRadioType;
        }

        private string GetDeviceType(int iAlgorithm_) {
            // Only 1 to 4 appear as digits; 0, negatives and larger values become "?".
            var sDeviceType = (iAlgorithm_ < 1 || iAlgorithm_ > 4) ? "?" : iAlgorithm_.ToString();
            return sDeviceType;
        }

        /// <summary>
        /// The plain codes are "1" and "2" for values 0 and 1. The alternate form gives "IL" for
        /// both. Any other value gives "?" or "??".
        /// </summary>
        private string GetSensorType(int iDualSensor_, bool isKalo_) {
            string sSensorType;
            switch (iDualSensor_) {
                case 0:
                    if (isKalo_)
                        sSensorType = "IL";
                    else
                        sSensorType = "1";
                    break;
                case 1:
                    if (isKalo_)
                        sSensorType = "IL";
                    else
                        sSensorType = "2";
                    break;
                default:
                    if (isKalo_)
                        sSensorType = "??";
                    else
                        sSensorType = "?";
                    break;
            }
            return sSensorType;
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            // The status is expected whatever fallbacks the code string contains.
            Value = GetDeviceTypeValue();
            Unit = string.Empty;

            Status = EditorStateValues.Expected;
        }
    }
}
