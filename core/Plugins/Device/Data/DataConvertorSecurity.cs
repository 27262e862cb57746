/*
 * Writes default settings and service commands into device memory values, either under a variable
 * name from DevMemory.NameMapper or under a value id. Service commands are wrapped in a
 * special-function holder and can be preceded by a session authentication that first writes the
 * stored user name and password values. The defaults cover the cutoff date, the month-end date, a
 * serial number reset, the walk-by schedule and counters, the average transmit period and the
 * radio configuration bits. The walk-by, transmit-period and radio setters and IsOmsDev are
 * inherited members.
 */
using System;

namespace Taldetec.Plugins.Device.Data
{
    public abstract class DataConvertorSecurity : DataConvertor
    {
        protected DataConvertorSecurity(Memory.DeviceMemory devMem_, Api.Mbus.MbusValuesMap valuesMap_, int deviceUserName_, int deviceUserPwd_) : base(devMem_, valuesMap_)
        {
            this.DeviceUserName = deviceUserName_;
            this.DeviceUserPwd = deviceUserPwd_;
        }

        protected int DeviceUserName { get; private set; }
        protected int DeviceUserPwd { get; private set; }

        /// <summary>
        /// Writes a customer value built from DeviceUserName and an operator access code value
        /// built from DeviceUserPwd. The command helpers call this first when withOwnAuth_ is true,
        /// so a caller that has already authenticated can pass false to skip the repeat.
        /// </summary>
        protected void SessionAuthentification()
        {
            Api.Mbus.ValuesIntegerTable11.MbusValueCustomer mvCustomer = new Api.Mbus.ValuesIntegerTable11.MbusValueCustomer(DeviceUserName);
            SetValue(mvCustomer.Id, mvCustomer);

            Api.Mbus.ValuesIntegerTable11.MbusValueAccessCodeOperator mvOperatorAccessCode = new Api.Mbus.ValuesIntegerTable11.MbusValueAccessCodeOperator(DeviceUserPwd);
            SetValue(mvOperatorAccessCode.Id, mvOperatorAccessCode);
        }

        protected void SetDefClearErrors(bool withOwnAuth_ = true)
        {
            SetCommand(Taldetec.Api.Mbus.ValuesSpecialFunctions.EServiceCmd.Clear_Errors, withOwnAuth_);
        }

        protected void SetDefClearCounters(bool withOwnAuth_ = true)
        {
            SetCommand(Taldetec.Api.Mbus.ValuesSpecialFunctions.EServiceCmd.Clear_Counters, withOwnAuth_);
        }

        protected void SetDefStartRadio(bool withOwnAuth_ = true)
        {
            SetCommand(Taldetec.Api.Mbus.ValuesSpecialFunctions.EServiceCmd.OMS_Start_Radio, withOwnAuth_);
        }

        /// <summary>
        /// If Create returns null for the command, nothing is written at all, not even the
        /// authentication values.
        /// </summary>
        void SetCommand(Api.Mbus.ValuesSpecialFunctions.EServiceCmd serviceCmd_, bool withOwnAuth_ = true)
        {
            Api.Mbus.ValuesSpecialFunctions.MbusValueServiceCmd mvSvcCmd = Api.Mbus.ValuesSpecialFunctions.MbusValueServiceCmd.Create(serviceCmd_);

            if (mvSvcCmd != null)
            {
                SetCommand(mvSvcCmd, withOwnAuth_);
            }
        }

        /// <summary>
        /// Authentication runs before the holder is set, so the customer and access code writes
        /// come ahead of the command in the SetValue sequence.
        /// </summary>
        void SetCommand(Api.Mbus.ValuesSpecialFunctions.MbusValueServiceCmd mvSvcCmd_, bool withOwnAuth_ = true)
        {
            if (withOwnAuth_)
            {
                SessionAuthentification();
            }

            Api.Mbus.ValuesSpecialFunctions.MbusValueSpecialFunctionHolder spfh = new Api.Mbus.ValuesSpecialFunctions.MbusValueSpecialFunctionHolder(mvSvcCmd_);

            SetValue(spfh.Id, spfh);
        }

        protected void SetDefCutOffDate()
        {
            // The date is built as year 127, month 12, day 31 and is written to the mapped
            // actual-cutoff-date name.
            Api.Data.TaldetecDateTime meterCutoffDateMax = new Api.Data.TaldetecDateTime(127, 12, 31);
            Api.Mbus.ValuesDateTime.MbusValueDate mvDate = new Api.Mbus.ValuesDateTime.MbusValueDate(meterCutoffDateMax);

            string varName = DevMemory.NameMapper.ActualCutoffDate();
            SetValue(varName, mvDate, false);
        }

        protected void SetLastMonthEndDate(string varName_)
        {
            // Unlike SetDefCutOffDate, this date value is built from the two numbers 2 and 65535
            // rather than from a TaldetecDateTime, and is written to the caller's variable name.
            Api.Mbus.ValuesDateTime.MbusValueDate mvDate = new Api.Mbus.ValuesDateTime.MbusValueDate(2, 65535);
            SetValue(varName_, mvDate, false);
        }

        protected void ResetSerialNum()
        {
            // Copies the device's current equipment identification value into the serial number
            // variable, so the two hold the same value.
            Api.Mbus.MbusValue mvEquipmentIdentification = GetValue(Api.Mbus.MbusConst.EOBJECT_ID.EQUIPMENT_IDENTIFICATION);

            string varName5 = DevMemory.NameMapper.Serialnumber();
            SetValue(varName5, mvEquipmentIdentification, false);
        }

        /// <summary>
        /// Writes a delay of 0 days, a start hour of 6 and a stop hour of 19. It writes 255 days
        /// per season in C mode and 48 otherwise, then presets the seasons left and the day counts.
        /// </summary>
        protected Api.Mbus.MbusValue SetDefWalkBy(bool isCMode_)
        {
            Api.Mbus.ValuesRam.MbusValueRamInteger mvRamInt
                = new Api.Mbus.ValuesRam.MbusValueRamInteger(0);

            SetWalkbyDelayDays(mvRamInt);

            mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(6);
            SetWalkbyStartHour(mvRamInt);

            mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(19);
            SetWalkbyStopHour(mvRamInt);

            if (isCMode_)
            {
                mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(255);
            }
            else
            {
                mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(48);
            }
            SetWalkbyDaysPerSaison(mvRamInt);

            ushort n;
            int val;
            Api.Mbus.MbusValue mvSsn;

            #region WalkBy saisons left preset 12

            val = 0;
            mvSsn = null;
            n = GetNumWalkbySaisonsLeft();
            // With a count of 0, n0 stays -1 and the loop runs once with index -1. With a count of
            // 3 it runs with indices 0, 1 and 2.
            int n0 = -1;
            if (n > 0)
            {
                n0 = 0;
            }
            for (int i = n0; i < n; i++)
            {
                val = 0;
                mvSsn = GetWalkbySaisonsLeft(i);
                // A null or invalid value leaves val at 0, so it is also raised to 12. Stored
                // values of 12 or more are left unchanged.
                if (mvSsn != null && mvSsn.Valid)
                {
                    val = (int)mvSsn.DataValue;
                }
                //set walkby saisons left preset 12
                if (val < 12)
                {
                    SetWalkbySaisonsLeft(12, i);
                }
            }

            #endregion

            #region preset walkby day count 2

            n = GetNumWalkbyDayCounts();
            n0 = -1;
            if (n > 0)
            {
                n0 = 0;
            }
            // The same index rule applies here, but every index is set to 2 whatever its current
            // value.
            for (int i = n0; i < n; i++)
            {
                SetWalkbyDayCount(2, i);
            }

            #endregion

            // The loop always runs at least once, so this is the seasons-left value read at the
            // last index, which may be null.
            return mvSsn;
        }

        protected void SetDefAverageTransmitPeriode(bool isCMode_, bool setOmsTransmitPeriode_)
        {
            string varName = null;
            Api.Mbus.ValuesRam.MbusValueRamInteger mvRamInt = null;


            // In C mode the OMS transmit period is set to 450 only when requested, and then 7 goes
            // to the (true, true) mapped name. Otherwise 8 goes to the (false, false) name.
            if (isCMode_)
            {
                if (setOmsTransmitPeriode_)
                {
                    mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(450);
                    SetOmsTransmitPeriode(mvRamInt);
                }


                mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(7);
                varName = DevMemory.NameMapper.WbAverageTransmitPeriod(true, true);
            }
            else
            {
                mvRamInt = new Api.Mbus.ValuesRam.MbusValueRamInteger(8);
                varName = DevMemory.NameMapper.WbAverageTransmitPeriod(false, false);
            }

            // If the mapper returns null, no transmit period value is written.
            if (varName != null)
            {
                SetValue(varName, mvRamInt, false);
            }
        }

        /// <summary>
        /// Nothing is written when the config is invalid. For example, bits 0x8203 in T mode become
        /// 0x0003 after the clears and 0x0103 after setting bit 8. On an OMS device that is not
        /// walk-by only they end as 0x0101.
        /// </summary>
        protected void SetDefRfConfig(DeviceConfigurationRadio rfConfig_)
        {
            if (rfConfig_.IsRFConfigValid)
            {
                int rfConfigBits = (int)rfConfig_.RFConfigBits;
                // Clear WMBus driver bits
                rfConfigBits &= ~(1 << 15);    // WMBus driver not active
                rfConfigBits &= ~0x7F00;       // clear bits 8..14


                if (!rfConfig_.IsCMode)
                {
                    rfConfigBits |= 1 << 8;     // 1 = Mode T
                }


                if (IsOmsDev && !rfConfig_.IsRadioSystemWalkByOnly)
                {
                    //GW Device in OMS Mode
                    rfConfigBits |= 1 << 0;     // WMBus driver active
                    rfConfigBits &= ~(1 << 1);   //OMS Mode active
                }


                SetRfConfig(new Api.Mbus.ValuesRam.MbusValueRamInteger(rfConfigBits));

            }
        }
    }
}
