/*
 * Default-settings convertors for the three module kinds: heat, water AMS and water MO. Each
 * GenerateItems acts only when called with a null item, and then writes a fixed sequence of reset
 * and default values through SetValue. For that sequence the caller's result list is installed as
 * MonitorList, and the previous list is restored afterwards. All three share one walk-by branch: a
 * radio device with walk-by inactive clears walk-by, while an active walk-by writes walk-by, RF
 * config and transmit period defaults and returns the value from SetDefWalkBy. The base class adds
 * helpers that reset numbered day and month statistic parameters, and it exposes the OMS flag
 * through IRadioOMS.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesRam;

using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Transformers;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{

    abstract class DataConvertorModuleDefSetBase : DataConvertorModuleWriteBase, IRadioOMS
    {
        protected DataConvertorModuleDefSetBase( DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, null, devUserName_, devUserPwd_ )
        {

        }


        /// <summary>
        /// Resetting the last day statistics in the meter
        /// </summary>
        /// <param name="fmtParName_">The name of the parameter</param>
        /// <param name="startNum_">The first day to be reset</param>
        /// <param name="endNum_">The last day to be reset</param>
        /// <returns>The number of the reset statistics... </returns>
        protected int ResetDayStatistic( string fmtParName_, int startNum_ = 1, int endNum_ = 7 )
        {
            // Writes one parameter per number from startNum_ to endNum_ inclusive and returns the
            // count. For example, "R_xDayValue{0:D2}" with 1..7 writes R_xDayValue01 through
            // R_xDayValue07 and returns 7, while startNum_ greater than endNum_ writes nothing and
            // returns 0.
            int retVal = 0;
            for (int i = startNum_; i <= endNum_; i++)
            {
                retVal++;

                // Day entries are set to -1 with the three-argument SetValue; month entries below
                // use the two-argument form.
                var newVal = new MbusValueRamInteger(-1);

                string parName = string.Format(fmtParName_, i);

                SetValue(parName, newVal, true);
            }
            return retVal;
        }

        /// <summary>
        /// Same loop for month entries; the default range is 1..15, but the water MO convertor
        /// passes 1..14.
        /// </summary>
        protected int ResetMonthStatistic( string fmtParName_, int startNum_ = 1, int endNum_ = 15 )
        {
            int retVal = 0;

            for (int i = startNum_; i <= endNum_; i++)
            {
                retVal++;
                var newVal = new MbusValueRamInteger(2, 0x8000); // Def. Verbrauchswert
                string parName = string.Format(fmtParName_, i);

                SetValue(parName, newVal);
            }

            return retVal;
        }

        #region IRadioOMS Member
        /// <see cref="IRadioOMS.IsOMSDevice"/>
        public bool IsOMSDevice()
        {
            // Reports the base class's OMS flag for radio callers.
            return IsOmsDev;
        }
        #endregion IRadioOMS Member
    }



    class DataConvertorModuleDefSetHeat : DataConvertorModuleDefSetBase
    {
        public DataConvertorModuleDefSetHeat( DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, devUserName_, devUserPwd_ )
        {

        }


        /// <see cref="Taldetec.Plugins.Device.Data.DataConvertorSecurity.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_ )
        {
            // Called with a real item this writes nothing; all default values are written on the
            // single call with a null item.
            if (item_ != null)
            {
                return null;
            }

            // The current monitor list is saved so that it can be restored after the defaults are
            // written into the caller's list.
            List<MbusValue> mlist = MonitorList;
            MonitorList = resultList_;

            MbusValue mbusValue_2 = null;


            // Meldungen löschen
            SetDefClearErrors(false);

            // Walkby / Radioparameter 
            if (Configuration.HasRadio && !Configuration.IsWalkByActive)
            {
                // Only a radio device with walk-by off is cleared. Without radio and without
                // walk-by, nothing radio-related is written and null is returned.
                ClearWalkby();
            }
            else if (Configuration.IsWalkByActive)
            {
                // This value is the only one returned to the caller; every other default goes
                // through SetValue.
                mbusValue_2 = SetDefWalkBy(Configuration.IsCMode);

                // Radioparameter
                SetDefRfConfig(Configuration);

                // Intervalle Radio
                SetDefAverageTransmitPeriode(Configuration.IsCMode, false);
            }

            MonitorList = mlist;
            return mbusValue_2;
        }

    }




    class DataConvertorModuleDefSetWaterAMS : DataConvertorModuleDefSetBase
    {
        public DataConvertorModuleDefSetWaterAMS( DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, devUserName_, devUserPwd_ )
        {

        }


        /// <see cref="Taldetec.Plugins.Device.Data.DataConvertorSecurity.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_ )
        {
            if (item_ != null)
            {
                return null;
            }

            List<MbusValue> mlist = MonitorList;
            MonitorList = resultList_;

            MbusValue mbusValue_2 = null;


            // Meldungen und Historien löschen
            SetDefClearErrors(false);
            // The AMS kind also clears counters, which the heat and MO kinds do not.
            SetDefClearCounters(false);

            // Abrechnungsdatum
            SetDefCutOffDate();


            // LeakageThreshold auf 24 (h) setzen
            ResetLeakage(24);

            #region fixed values...

            // Verbrauchsart ist '...'
            string parName = DevMemory.NameMapper.Medium(true);
            SetValue(parName, new MbusValueRamInteger(7));


            // Walkby / Radioparameter 
            if (Configuration.HasRadio && !Configuration.IsWalkByActive)
            {
                ClearWalkby();
            }
            else if (Configuration.IsWalkByActive)
            {
                mbusValue_2 = SetDefWalkBy(Configuration.IsCMode);

                // Radioparameter
                SetDefRfConfig(Configuration);

                // Intervalle Radio
                SetDefAverageTransmitPeriode(Configuration.IsCMode, false);
            }


            // Letzter Abrechnungswert
            parName = DevMemory.NameMapper.CurrentConsumptionValue(true);
            // The current consumption value is zeroed before ResetSerialNum, which runs as the
            // last write.
            SetValue(parName, new MbusValueRamInteger(0));


            // alle weg und wieder bei 1
            ResetSerialNum();

            #endregion fixed values...                 

            MonitorList = mlist;
            return mbusValue_2;
        }

        /// <summary>
        /// Writes the given hour count to the mapped leakage threshold parameter.
        /// </summary>
        private void ResetLeakage( int hourThreshold_ )
        {
            MbusValueRamInteger value = new MbusValueRamInteger(hourThreshold_);
            SetValue(DevMemory.NameMapper.LeakageThreshold(true), value);
        }
    }



    class DataConvertorModuleDefSetWaterMO : DataConvertorModuleDefSetBase
    {
        public DataConvertorModuleDefSetWaterMO( DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, devUserName_, devUserPwd_ )
        {

        }


        #region Reset - SetDef...

        private void GetDayStatisticParams( out string fmtParName_, out int startNum_, out int endNum_ )
        {
            // Fixed two-digit day parameter names, R_xDayValue01 to R_xDayValue07.
            fmtParName_ = "R_xDayValue{0:D2}";
            startNum_ = 1;
            endNum_ = 7;
        }

        private void GetMonthStatisticParams( out string fmtParName_, out int startNum_, out int endNum_ )
        {
            // Month parameter names without zero padding, R_MWERT1_1 to R_MWERT1_14.
            fmtParName_ = "R_MWERT1_{0}"; // fuer 5.5 WaterMO
            startNum_ = 1;
            endNum_ = 14;
        }

        #endregion Reset - SetDef...            


        /// <see cref="Taldetec.Plugins.Device.Data.DataConvertorSecurity.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem item_, List<MbusValue> resultList_ )
        {
            if (item_ != null)
            {
                return null;
            }

            List<MbusValue> mlist = MonitorList;
            MonitorList = resultList_;

            MbusValue mbusValue_2 = null;


            // Meldungen löschen
            SetDefClearErrors(false);


            // MO, like AMS, writes the cutoff date default, which the heat kind does not.
            SetDefCutOffDate();


            #region Last...

            // Letzter Monatsverbrauch
            string parName = DevMemory.NameMapper.LastMonthConsumptionValue(true);
            SetValue(parName, new MbusValueRamInteger(0));

            // Ende Vormonat
            parName = DevMemory.NameMapper.LastMonthEndDate(true);
            // The last-month end date is written through a helper rather than as a plain integer.
            SetLastMonthEndDate(parName);

            // Monatsstatistik
            {
                int sn, en;
                GetMonthStatisticParams(out parName, out sn, out en);

                // The returned count is not used; parName is reused as the format string here.
                ResetMonthStatistic(parName, sn, en);
            }

            // Tagesstatistik
            {
                int sn, en;
                GetDayStatisticParams(out parName, out sn, out en);

                ResetDayStatistic(parName, sn, en);
            }

            #endregion Last...


            #region fixed values...

            // Verbrauchsart ist '...'
            parName = DevMemory.NameMapper.Medium(true);
            SetValue(parName, new MbusValueRamInteger(7));


            // The last cutoff value and date are reset as a pair.
            parName = DevMemory.NameMapper.LastCutoffValue(true);
            SetValue(parName, new MbusValueRamInteger(0));

            parName = DevMemory.NameMapper.LastCutoffDate(true);
            SetValue(parName, new MbusValueDate(2, UInt16.MaxValue));


            #endregion fixed values...

            // Walkby / Radioparameter 
            if (Configuration.HasRadio && !Configuration.IsWalkByActive)
            {
                ClearWalkby();
            }
            else if (Configuration.IsWalkByActive)
            {
                // Walkby Tag
                mbusValue_2 = SetDefWalkBy(Configuration.IsCMode);

                // Radioparameter
                SetDefRfConfig(Configuration);

                // Intervalle Radio
                SetDefAverageTransmitPeriode(Configuration.IsCMode, true);
            }


            // Letzter Abrechnungswert
            parName = DevMemory.NameMapper.CurrentConsumptionValue(true);
            SetValue(parName, new MbusValueRamInteger(0));



            // alle weg und wieder bei 1
            ResetSerialNum();



            MonitorList = mlist;
            return mbusValue_2;
        }

    }

}
