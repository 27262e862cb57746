/*
 * Writes radio data items straight into the data storage as they are generated. DoGenerate picks a
 * small helper or an inline store from the item Id. Per-channel seasons-left and day-count ids
 * pass a fixed channel 1 to 3 and generic ids pass -1; the helpers fall back to -1 when the
 * storage reports no per-channel entries. Every helper stores its value without checking a lock
 * flag, the walk-by mode or the stored value, so a later item for the same target overwrites an
 * earlier one.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Api.Tools;
using Taldetec.Data;
using Taldetec.Protocol.Mbus;
using Taldetec.Plugins.Device.DataW;
using Taldetec.Plugins.Device.Data;
using DataItemRFConfiguration = Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.WriteGenerator
{
    /// <summary>
    /// Write generator that stores each recognised item at once, with channel-number mapping as its
    /// only adjustment.
    /// </summary>
    public class RadioGeneratorImmediate : RadioGeneratorBase
    {
        public RadioGeneratorImmediate(DataStorage dataStorage_, Radio.IRadioStuff radioStuffAccess_)
            : base(dataStorage_, radioStuffAccess_)
        {
        }

        /// <summary>
        /// Returns false only for unhandled ids or when GenerateFromItem fails for a channel-config
        /// owner. mbusValue_ is set only by the walk-by hours, channel-config and transmit-period
        /// cases.
        /// </summary>
        protected override bool DoGenerate(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, ref MbusValue mbusValue_)
        {
            // Recognised ids report success even when a null cast result makes them skip their
            // write.
            bool success = true;
            switch (dataItemIn_.Id)
            {
                case EDataItem.WalkbyDaysPerSaison:
                    // The explicit cast throws if the item is not a DataItemValueBase.
                    WriteWalkbyDaysPerSeason((DataItemValueBase)dataItemIn_);
                    break;

                case EDataItem.DataItemWalkByDelayDaysW:
                    // The result of the as cast is passed on without a null check.
                    WriteWalkbyDelayDays(dataItemIn_ as DataItemWalkbyDelayDaysW);
                    break;

                case EDataItem.WalkbyHoursW:
                    DataItemWalkbyHoursW diHoursW = dataItemIn_ as DataItemWalkbyHoursW;
                    mbusValue_ = Radio.CommonRadio.UpdateWalkByHours(diHoursW, _dataStorage);
                    break;

                case EDataItem.WalkbySCLeftIW:
                case EDataItem.WalkbySCLeftW:
                case EDataItem.WalkbySCLeftChannels:
                    DataItemWalkbySaisonsLeftBase diGenericLeft = dataItemIn_ as DataItemWalkbySaisonsLeftBase;
                    // -1 selects the generic, non-channel seasons-left value.
                    WriteWalkbySeasonsLeft(diGenericLeft, -1);
                    break;

                case EDataItem.NumWalkbySCLeftChannels1:
                    DataItemWalkbySaisonsLeftBase diGenericLeft1 = dataItemIn_ as DataItemWalkbySaisonsLeftBase;
                    WriteWalkbySeasonsLeft(diGenericLeft1, 1);
                    break;

                case EDataItem.NumWalkbySCLeftChannels2:
                    DataItemWalkbySaisonsLeftBase diGenericLeft2 = dataItemIn_ as DataItemWalkbySaisonsLeftBase;
                    WriteWalkbySeasonsLeft(diGenericLeft2, 2);
                    break;

                case EDataItem.NumWalkbySCLeftChannels3:
                    DataItemWalkbySaisonsLeftBase diGenericLeft3 = dataItemIn_ as DataItemWalkbySaisonsLeftBase;
                    WriteWalkbySeasonsLeft(diGenericLeft3, 3);
                    break;

                case EDataItem.WalkbySCDaysIW:
                case EDataItem.WalkbySCDaysW:
                case EDataItem.WalkbySCDaysChannels:
                    DataItemWalkbyDayCountBase diGenericCount = dataItemIn_ as DataItemWalkbyDayCountBase;
                    // -1 selects the generic, non-channel day count.
                    WriteWalkbyDayCount(diGenericCount, -1);
                    break;

                case EDataItem.NumWalkbySCDaysChannels1:
                    DataItemWalkbyDayCountBase diGenericCount1 = dataItemIn_ as DataItemWalkbyDayCountBase;
                    WriteWalkbyDayCount(diGenericCount1, 1);
                    break;

                case EDataItem.NumWalkbySCDaysChannels2:
                    DataItemWalkbyDayCountBase diGenericCount2 = dataItemIn_ as DataItemWalkbyDayCountBase;
                    WriteWalkbyDayCount(diGenericCount2, 2);
                    break;

                case EDataItem.NumWalkbySCDaysChannels3:
                    DataItemWalkbyDayCountBase diGenericCount3 = dataItemIn_ as DataItemWalkbyDayCountBase;
                    WriteWalkbyDayCount(diGenericCount3, 3);
                    break;

                case EDataItem.WalkbyChannel0ConfigW:
                case EDataItem.WalkbyChannel1ConfigW:
                case EDataItem.WalkbyChannel2ConfigW:
                case EDataItem.WalkbyChannel3ConfigW:
                case EDataItem.WalkbyChannel4ConfigW:
                case EDataItem.WalkbyChannel5ConfigW:
                case EDataItem.WalkbyChannel6ConfigW:
                case EDataItem.WalkbyChannel7ConfigW:
                case EDataItem.WalkbyChannel8ConfigW:
                case EDataItem.WalkbyChannel9ConfigW:
                case EDataItem.WalkbyChannelAConfigW:
                case EDataItem.WalkbyChannelBConfigW:
                case EDataItem.WalkbyChannelCConfigW:
                case EDataItem.WalkbyChannelDConfigW:
                case EDataItem.WalkbyChannelMonthModeConfigW:
                case EDataItem.WalkbyChannelYearModeConfigW:
                case EDataItem.WalkbyChannelMonthModeStatusConfigW:
                    // The cast throws if the parent is not a DataItemsSet. The bits are checked
                    // for consistency before the owner is re-generated.
                    DataItemsSet parentSet = (DataItemsSet)dataItemIn_.Parent;
                    Utils.CheckBitConsistents(dataItemIn_, parentSet);

                    DataItemValueBase owner = ((DataItemValueBase)dataItemIn_).Owner;
                    if (owner != null)
                    {
                        // Re-generates the owning item so that the combined value is written. If
                        // the owner is null, nothing happens and success stays true.
                        success = GenerateFromItem(deviceItems_, owner, resultList_, out mbusValue_);
                    }
                    break;
                                
                case EDataItem.RfConfigurationW:
                    // If the item is not a DataItemRFConfigurationIW, the cast yields null and
                    // WriteRfConfiguration receives it unchecked.
                    DataItemRFConfiguration.DataItemRFConfigurationIW diRfConfigIW = dataItemIn_ as DataItemRFConfiguration.DataItemRFConfigurationIW;
                    WriteRfConfiguration(diRfConfigIW);
                    break;

                case EDataItem.DataItemOmsTransmitPeriodeW:
                case EDataItem.DataItemOmsTransmitPeriodeW2:
                case EDataItem.DataItemOmsTransmitPeriodeW3:
                    // Each transmit-period value is stored and also returned through mbusValue_ as
                    // the same MbusValueRamInteger.
                    Data.DataItemOmsTransmitPeriodeBase diOmsTransmitPeriodeW = dataItemIn_ as DataItemOmsTransmitPeriodeBase;
                    if (diOmsTransmitPeriodeW != null)
                    {
                        int omsTransmitPeriodeW = diOmsTransmitPeriodeW.ItemValue;
                        mbusValue_ = new MbusValueRamInteger(omsTransmitPeriodeW);
                        _dataStorage.SetOmsTransmitPeriode(mbusValue_);
                    }
                    break;

                case EDataItem.DataItemOmsWbAverageTransmitPeriodIW:
                    DataItemOmsWbAverageTransmitPeriodIW diOmsWbAverageTransmitPeriodIW = dataItemIn_ as DataItemOmsWbAverageTransmitPeriodIW;
                    if (diOmsWbAverageTransmitPeriodIW != null)
                    {
                        int omsWbAverageTransmitPeriodIW = diOmsWbAverageTransmitPeriodIW.ItemValue;
                        mbusValue_ = new MbusValueRamInteger(omsWbAverageTransmitPeriodIW);
                        _dataStorage.SetOmsWbAverageTransmitPeriod(mbusValue_);
                    }
                    break;

                case EDataItem.DataItemWbAverageTransmitPeriodIW:
                    DataItemWbAverageTransmitPeriodIW diWbAverageTransmitPeriodIW = dataItemIn_ as DataItemWbAverageTransmitPeriodIW;
                    if (diWbAverageTransmitPeriodIW != null)
                    {
                        int wbAverageTransmitPeriodIW = diWbAverageTransmitPeriodIW.ItemValue;
                        mbusValue_ = new MbusValueRamInteger(wbAverageTransmitPeriodIW);
                        _dataStorage.SetWbAverageTransmitPeriod(mbusValue_);
                    }
                    break;

                case EDataItem.DataItemWeightingFactorKcValueIW:
                    DataItemWeightingFactorKcValueIW diWFKc = dataItemIn_ as DataItemWeightingFactorKcValueIW;
                    if (diWFKc != null)
                    {
                        int wbWFKc = diWFKc.ItemValue;
                        // Stored as a plain int; no MbusValue is created and mbusValue_ is left
                        // unchanged. The same holds for the other two weighting-factor cases.
                        _dataStorage.SetBewertFKcDivKCHF(wbWFKc);
                    }
                    break;

                case EDataItem.DataItemWeightingFactorKchfValueIW:
                    DataItemWeightingFactorKchfValueIW diWFKchf = dataItemIn_ as DataItemWeightingFactorKchfValueIW;
                    if (diWFKchf != null)
                    {
                        // This weighting factor is read and stored as a double, unlike the int Kc
                        // and Kq values.
                        double wbWFKCHF = diWFKchf.ItemValue;
                        _dataStorage.SetBewertFKCHF(wbWFKCHF);
                    }
                    break;

                case EDataItem.DataItemWeightingFactorKqIW:
                    DataItemWeightingFactorKqIW diWFKq = dataItemIn_ as DataItemWeightingFactorKqIW;
                    if (diWFKq != null)
                    {
                        int wbWFKq = diWFKq.ItemValue;
                        _dataStorage.SetBewertFKQValue(wbWFKq);
                    }
                    break;


                // Unknown Id: report that this generator did not handle the item.
                default:
                    success = false;
                    break;
            }
            return success;
        }

        private void WriteWalkbyDaysPerSeason(DataItemValueBase dataItemIn_)
        {
            // Value is cast to int, so it must hold a value convertible to int, or the cast
            // throws.
            int val = (int)(dataItemIn_.Value);
            _dataStorage.SetWalkbyDaysPerSaison(new MbusValueRamInteger(val));
        }

        /// <summary>
        /// Stores the delay unchanged, with no monthly scaling, cap or lock.
        /// </summary>
        private void WriteWalkbyDelayDays(DataItemWalkbyDelayDaysW dataItem_)
        {
            int val = dataItem_.ItemValue;
            _dataStorage.SetWalkbyDelayDays(new MbusValueRamInteger(val));
        }

        /// <summary>
        /// Always stores val, even when it is lower than the stored value. The channel argument is
        /// replaced by -1 when the storage reports no per-channel seasons.
        /// </summary>
        private void WriteWalkbySeasonsLeft(DataItemWalkbySaisonsLeftBase diLeft_, int chanNum_)
        {
            int val = diLeft_.ItemValue;

            ushort numWalkbySaisons = _dataStorage.GetNumWalkbySaisonsLeft();
            // The count is a ushort, so this is true only for zero. For example, a zero count
            // turns channel 2 into -1.
            if (numWalkbySaisons <= 0)
            {
                chanNum_ = -1;
            }
            _dataStorage.SetWalkbySaisonsLeft(val, chanNum_);
        }

        /// <summary>
        /// Stores val even when it equals the stored value. The channel falls back to -1 when no
        /// per-channel day counts exist.
        /// </summary>
        private void WriteWalkbyDayCount(DataItemWalkbyDayCountBase diCount_, int chanNum_)
        {
            int val = diCount_.ItemValue;

            ushort numWalkbyDayCounts = _dataStorage.GetNumWalkbyDayCounts();
            if (numWalkbyDayCounts <= 0)
            {
                chanNum_ = -1;
            }
            _dataStorage.SetWalkbyDayCount(val, chanNum_);
        }

        /// <summary>
        /// Wraps the item value in an MbusValueRamInteger and stores it as the RF configuration.
        /// </summary>
        private void WriteRfConfiguration(DataItemRFConfiguration.DataItemRFConfigurationIW diCont_)
        {
            int val = diCont_.ItemValue;
            _dataStorage.SetRfConfig(new MbusValueRamInteger(val));
        }
    }
}
