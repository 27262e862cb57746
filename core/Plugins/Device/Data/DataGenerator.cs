/*
 * Builds a meter's display data items from the values held in device memory. It is an abstract
 * base; concrete generators complete it by implementing Fill. Each Fill helper reads one value,
 * either by object id through GetValue or TryGetValue or by a name from DevMemory.NameMapper. It
 * derives a number, text or date and a validity flag, using a placeholder when the value is
 * missing, then creates a data item and adds it to the DataItemsSet. Group methods such as
 * FillWithDeviceIdentification, FillWithWirelessInfo and the walk-by fills call these helpers in a
 * fixed order, and some helpers skip an item that is already in the collection. The getters fall
 * back on one another (identification and fabrication number), and the leakage threshold and
 * counter combine into a duration that feeds both the error mask and an estimated leakage start.
 */
using System;
using System.Linq;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesIntegerTable09;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Mbus.ValuesVirtual;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// DataGenerator
    /// </summary>
    public abstract class DataGenerator : DataStorage, IDataGeneratorStatistics
    {
        /// <summary>
        /// Shared logger for every generator. In this class it is used only to warn when a
        /// per-channel walk-by item cannot be created from its computed id.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGenerator));

        /// <summary>
        /// Starts false, so a generator whose meter date never had a Date interval marks both
        /// device date items invalid while showing the PC date.
        /// </summary>
        private bool _deviceDateValid;
        
        // Helper for filling statistical values
        public DataGeneratorHelpers.StatisticalValuesFillerBase StatisticalValuesFiller
        {
            get
            {
                if (null == _statisticalValuesFiller)
                {
                    // Default filler is the diff variant with 15 as its second argument; it is
                    // created lazily on first read, so a derived class can replace it through the
                    // protected setter before any statistics are filled.
                    _statisticalValuesFiller = new DataGeneratorHelpers.StatisticalValuesFillerDiff(this, 15);
                }
                return _statisticalValuesFiller;
            }

            // Assigning null is allowed: the getter then builds the default diff filler again on
            // the next read.
            protected set
            {
                _statisticalValuesFiller = value;
            }
        }

        
        /// <summary>
        /// Starts as the local clock time so the field is never null; FillDiWithDeviceCurrentDate
        /// replaces it with the meter's date when that date is valid.
        /// </summary>
        TaldetecDateTime _deviceDateTime = new TaldetecDateTime(DateTime.Now, TaldetecDateTime.EPartsIncluded.DateTime);
        /// <summary>
        /// Backing field of StatisticalValuesFiller. Read it through the property so the default
        /// filler exists before use.
        /// </summary>
        private StatisticalValuesFillerBase _statisticalValuesFiller = null;

        //-------------------

        public abstract void Fill(DataItemsSet dataItems_);

        //-------------------

        protected DataGenerator(DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_, valuesMap_)
        {
        }

        //-------------------

        protected void MustReadDatas()
        {
        }

        /// <summary>
        /// A plain lookup by object id with no fallback. FillManufacturerIdIR turns the result into
        /// its ToExString text.
        /// </summary>
        protected MbusValue GetManufacturerId()
        {
            MbusValue value = GetValue(MbusConst.EOBJECT_ID.ManufacturerIdentification);
            return value;
        }

        /// <summary>
        /// With doFallback_ the fabrication number may be missing; if it is absent or invalid, it
        /// is rebuilt from a valid virtual identification number. Without fallback the value is
        /// read directly and never rebuilt.
        /// </summary>
        protected virtual MbusValue GetFabricationNumber(bool doFallback_ = true)
        {
            // Stays null when fallback is on and neither a stored fabrication number nor a valid
            // virtual identification number exists.
            MbusValue value = null;

            if (doFallback_)
            {
                MbusValue tmp;
                // TryGetValue is used so that a missing entry just leaves value null and lets the
                // rebuild below run.
                if (TryGetValue(MbusConst.EOBJECT_ID.FabricationNumber, out tmp))
                {
                    value = tmp;
                }
            }
            else
            {
                // Without fallback the stored value comes back as it is, whatever MbusValue
                // subtype it has, and nothing is rebuilt.
                value = GetValue(MbusConst.EOBJECT_ID.FabricationNumber);
            }

            // An invalid stored value triggers the rebuild as well as a missing one. If no valid
            // ident exists, the invalid stored value is returned unchanged rather than null.
            if (doFallback_
                && ((null == value) || !value.Valid))
            {
                // Passing false is required: GetIdentificationNumber with fallback would call back
                // into this method, and the two would recurse forever.
                MbusValueVirtualUd72Ident virtualIdentNumber = GetIdentificationNumber(false) as MbusValueVirtualUd72Ident;
                if (
                    (null != virtualIdentNumber)
                    && virtualIdentNumber.Valid
                )
                {
                    // This replaces the missing or invalid value, so callers get a fabrication
                    // number derived from the ident number instead.
                    value = new MbusValueFabricationNumber(virtualIdentNumber);
                }
            }

            return value;
        }

        /// <summary>
        /// Mirror of GetFabricationNumber: if the identification number is absent or invalid, a
        /// virtual one is built from a valid integer fabrication number.
        /// </summary>
        protected MbusValue GetIdentificationNumber(bool doFallback_ = true)
        {
            // Null is returned only if no identification number is stored and no valid integer
            // fabrication number is there to build one from.
            MbusValue value = null;

            if (doFallback_)
            {
                MbusValue tmp;
                // A missing entry leaves value null, so the fallback below can build a virtual
                // ident.
                if (TryGetValue(MbusConst.EOBJECT_ID.IdentificationNumber, out tmp))
                {
                    value = tmp;
                }
            }
            else
            {
                // Without fallback, the result is null unless the stored value is already an
                // MbusValueVirtualUd72Ident.
                value = GetValue(MbusConst.EOBJECT_ID.IdentificationNumber) as MbusValueVirtualUd72Ident;
            }

            // If the fabrication number is not an MbusValueInteger, the as-cast gives null, and
            // the stored ident (possibly invalid) or null is returned.
            if (doFallback_
                && ((null == value) || !value.Valid)
            )
            {
                // False again stops mutual recursion with GetFabricationNumber.
                MbusValueInteger fabricationNumber = GetFabricationNumber(false) as MbusValueInteger;
                if (
                    (null != fabricationNumber)
                    && fabricationNumber.Valid
                )
                {
                    // The virtual ident wraps the integer fabrication number. GetFabricationNumber
                    // uses it in the other direction.
                    value = new MbusValueVirtualUd72Ident(fabricationNumber);
                }
            }

            return value;
        }
        
        /// <summary>
        /// Read by FillAlbatrosIdIR, which adds its model-version item only when this value is
        /// valid.
        /// </summary>
        protected MbusValue GetAlbatrosId()
        {
            MbusValue value = GetValue(MbusConst.EOBJECT_ID.AlbatrosID);
            return value;
        }

        protected MbusValue GetErrorCode()
        {
            MbusValue value=null;
            
            // The smoke error flags win when present; the plain error flags are read only when the
            // smoke entry does not exist.
            if (!TryGetValue(MbusConst.EOBJECT_ID.ErrorFlagsSmoke,out value))
                value=GetValue(MbusConst.EOBJECT_ID.ErrorFlags);

            return value;
        }

        /// <summary>
        /// Returns true only for an error value that is present, valid and convertible. In every
        /// other case value_ is 0 and the result is false.
        /// </summary>
        protected bool GetIntErrorCode(out int value_)
        {
            value_ = 0;
            bool success = false;

            MbusValue errCode = GetErrorCode();
            if (null != errCode)
            {
                success = errCode.Valid;
                if (errCode.Valid)
                {
                    try
                    {
                        // Convert.ToInt64 takes any boxed IConvertible number, so byte, short, int
                        // and long DataValue types all work here.
                        Int64 tmp = Convert.ToInt64(errCode.DataValue);
                        // Only the low 16 bits are kept, for example 0x12345 gives 0x2345. A value
                        // that cannot be converted to Int64 makes the method return false with
                        // value_ left at 0.
                        value_ = (int)(tmp & 0xFFFF);
                    }
                    catch
                    {
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// ORs the two named error values into one mask. Success follows the first value's Valid,
        /// and the second can only lower it; if the first name is empty, success stays false.
        /// Conversion errors are swallowed, so a bad value simply adds no bits.
        /// </summary>
        protected virtual bool GetCombinedErrorCode(out Int64 i64ErrCode_, string valName1_, string valName2_)
        {
            // The mask starts at 0, so when neither name yields a value, only the leakage bit
            // below can set anything.
            i64ErrCode_ = 0;
            bool success = false;
            MbusValue errCode;

            if (!string.IsNullOrEmpty(valName1_))
            {
                // Looked up by the name the caller passes. A null result is skipped, and the mask
                // and success stay unchanged.
                errCode = GetValue(valName1_);

                if (null != errCode)
                {
                    try
                    {
                        // The first value sets the mask outright; the second value below can only
                        // add bits to it.
                        i64ErrCode_ = Convert.ToInt64(errCode.DataValue);
                        // Success is taken only after the conversion succeeds. If the conversion
                        // throws, success stays false even for a value marked valid.
                        success = errCode.Valid;
                    }
                    catch
                    {
                    }
                }
            }

            if (!string.IsNullOrEmpty(valName2_))
            {
                errCode = GetValue(valName2_);

                if (null != errCode)
                {
                    try
                    {
                        // Bits of the second value are ORed in. For example, 0x01 and 0x10 give
                        // 0x11.
                        i64ErrCode_ |= Convert.ToInt64(errCode.DataValue);

                        if (success)
                            success = errCode.Valid;
                    }
                    catch
                    {
                    }
                }
            }

            // add leakage bit from hydidic extended
            int durationHour;
            // A running leakage sets bit 0x2 whatever the error registers say. This bit does not
            // affect the returned success.
            if (GetLeakageDurationValue(out durationHour) && durationHour > 0)
            {
                // Example: a mask of 0x1 combined with a running leakage gives 0x3.
                i64ErrCode_ = i64ErrCode_ | 0x2L;
            }


            return success;
        }


        /// <summary>
        /// Narrows the 64-bit mask while keeping its sign. Example: -5 becomes abs 5, which is
        /// masked to 5 and negated to -5. Bits above 32 are dropped, and the final cast to int can
        /// wrap when bit 31 is set.
        /// </summary>
        protected virtual bool GetCombinedErrorCode(out int errCode_, string valName1_, string valName2_)
        {
            var ret = false;
            Int64 tmp;
            // The int overload does no reading itself. Because the Int64 overload is virtual, an
            // override of it changes the result of both.
            ret = GetCombinedErrorCode(out tmp, valName1_, valName2_);

            var isNeg = tmp < 0;
            tmp = Math.Abs(tmp);
            // Example: 0x100000003 is masked to 3, because only the low 32 bits survive.
            errCode_ = (int)(tmp & 0xFFFFFFFF);

            if (isNeg)
                errCode_ = -errCode_;

            return ret;
        }

        /// <summary>
        /// Virtual. FillErrorDateR calls this, so an override changes which date that item shows.
        /// </summary>
        protected virtual MbusValue GetErrorDate()
        {
            MbusValue errDate = GetValue(MbusConst.EOBJECT_ID.ErrorDate);
            return errDate;
        }

        // Hydridic Extended
        protected MbusValueInteger GetLeakageThreshold()
        {
            // The argument false is passed through as given. An empty name means the device has no
            // such value, so null is returned instead of a lookup.
            string name = DevMemory.NameMapper.LeakageThreshold(false);

            if (string.IsNullOrEmpty(name))
                return null;

            // If the stored value is not an MbusValueInteger, the as-cast gives null, which
            // GetLeakageDurationValue treats as no leakage data.
            MbusValueInteger value = GetValue(name) as MbusValueInteger;
            return value;
        }

        // Hydridic Extended
        protected MbusValueInteger GetLeakageCounter()
        {
            // Same pattern as GetLeakageThreshold: an empty mapped name means the device has no
            // counter, and null is returned.
            string name = DevMemory.NameMapper.LeakageCounter(false);

            if (string.IsNullOrEmpty(name))
                return null;

            // Non-integer counter values become null here, so the duration stays unreadable.
            MbusValueInteger value = GetValue(name) as MbusValueInteger;
            return value;
        }

        /// <summary>
        ///  check device has an present leakage
        /// </summary>
        /// <returns></returns>
        public bool IsLeakagePresent()
        {
            // A duration of 0 means below the threshold and -1 means unreadable; neither counts as
            // leakage.
            int durationHours;
            // Reuses the same duration logic as the error mask and the leakage start date, so all
            // three agree on whether a leakage is running.
            if (GetLeakageDurationValue(out durationHours))
                return durationHours > 0;
            return false;
        }

        // Hydridic Extended
        protected bool GetLeakageDurationValue(out int durationInHours_)
        {
            bool valid = false;
            // -1 marks an unreadable duration. It changes to 0 as soon as both threshold and
            // counter are present and valid.
            durationInHours_ = -1;

            MbusValueInteger leakageThreshold = GetLeakageThreshold();
            MbusValueInteger leakageCounter = GetLeakageCounter();

            // Both values must be present and valid. If either is missing or invalid, the method
            // returns false with -1.
            if (
                (null != leakageThreshold)
                && leakageThreshold.Valid
                && (null != leakageCounter)
                && leakageCounter.Valid
            )
            {
                valid = true;
                durationInHours_ = 0;

                // A threshold of 0 or less disables detection, so the duration stays 0.
                int leakageThresholdValue = (int)leakageThreshold.DataValue;

                // Max. 72 [h]
                int leakageCountValue = (int)leakageCounter.DataValue;

                // Example: with threshold 24, a counter of 30 gives 30 and a counter of 20 gives
                // 0.
                if (leakageThresholdValue > 0)
                {
                    // The whole counter is reported as the duration, not just the part above the
                    // threshold.
                    if (leakageCountValue >= leakageThresholdValue)
                        durationInHours_ = leakageCountValue;
                }

            }

            return valid;
        }

        /// <summary>
        /// The start is estimated from the PC clock, not the meter clock: now minus the counter
        /// hours. Example: 30 h at 12:00 gives 06:00 the day before. Returns null when there is no
        /// active leakage.
        /// </summary>
        protected TaldetecDateTime GetLeakageDateValue()
        {
            int durationHour;
            // Both an unreadable duration (false) and a duration of 0 produce null here.
            if (!GetLeakageDurationValue(out durationHour) || durationHour <= 0)
                return null;

            // The clock time is taken at the moment of the call, so two calls a minute apart give
            // start times a minute apart.
            TaldetecDateTime leakageStartDateTime = new TaldetecDateTime(DateTime.Now, TaldetecDateTime.EPartsIncluded.DateTime);
            // Hours above 24 roll into days in the TimeSpan; for example, 30 hours is 1 day and 6
            // hours.
            TimeSpan leakageDuration = new TimeSpan(durationHour, 0, 0);
            leakageStartDateTime -= leakageDuration;

            return leakageStartDateTime;
        }

        /// <summary>
        /// Adds the identification items in this fixed order; the order of items in the set follows
        /// it. Model version is added only when valid.
        /// </summary>
        protected void FillWithDeviceIdentification(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing and does not throw, so callers need no check of their own.
            if (null == dataItemsSet_)
                return;

            // The identification and fabrication fills each fall back to the other number, so both
            // items are filled even when only one number is stored.
            FillIdentificationNumberIR(dataItemsSet_, category_);
            FillFabricationNumberIR(dataItemsSet_, category_);
            FillManufacturerIdIR(dataItemsSet_, category_);
            FillDeviceTypeIR(dataItemsSet_, category_);
            FillSoftwareVersionIR(dataItemsSet_, category_);
            FillMediumIR(dataItemsSet_, category_);
            FillAccessNumberIR(dataItemsSet_, category_);
            FillSignatureIR(dataItemsSet_, category_);
            // Added last, and only when valid, so the identification group has one row fewer on
            // devices without it.
            FillAlbatrosIdIR(dataItemsSet_, category_);

        }

        /// <summary>
        /// Returns false with -1 when the value is missing. The cast assumes DataValue boxes an
        /// int; any other boxed type throws.
        /// </summary>
        private bool GetIntValue(MbusConst.EOBJECT_ID valueId_, out int value_)
        {
            bool success = false;
            // -1 remains only when no value exists at all. An existing but invalid value still
            // sets value_ from its DataValue.
            value_ = -1;

            MbusValue mbusValue = GetValue(valueId_);
            if (null != mbusValue)
            {
                success = mbusValue.Valid;
                // DataValue is unboxed whether or not the value is valid, so an invalid entry
                // still shows its raw number.
                value_ = (int)mbusValue.DataValue;
            }

            return success;
        }

        /// <summary>
        /// Adds the signature item even when the value is missing, with -1 and marked invalid.
        /// </summary>
        private void FillSignatureIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int signature;
            bool signatureValid = GetIntValue(MbusConst.EOBJECT_ID.Signature, out signature);

            DataItemValueBase signatureDataItem = new DataItemSignatureIR(dataItemsSet_, signature, signatureValid , category_);
            dataItemsSet_.Add(signatureDataItem);
        }

        private void FillAccessNumberIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int accessNumber;
            // Reuses GetIntValue, so a missing access number gives -1 and false.
            bool accessNumberValid = GetIntValue(MbusConst.EOBJECT_ID.AccessNumber, out accessNumber);

            DataItemAccessNumberIR diAccessNumber = new DataItemAccessNumberIR(dataItemsSet_, accessNumber, accessNumberValid , category_);
            dataItemsSet_.Add(diAccessNumber);
        }

        /// <summary>
        /// Unlike the helpers that use GetIntValue, this reads through GetMedium. Missing gives -1
        /// and invalid.
        /// </summary>
        private void FillMediumIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;
            
            MbusValue medium = GetMedium();
            if (null != medium)
            {
                valid = medium.Valid;
                // The medium code is unboxed even for an invalid value, and the item then carries
                // it as invalid.
                value = (int)medium.DataValue;
            }

            DataItemMediumIR diMedium = new DataItemMediumIR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diMedium);
        }

        private void FillSoftwareVersionIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int softwareVersion;
            // Same placeholder rule as the signature: missing gives -1 and false.
            bool softwareVersionValid = GetIntValue(MbusConst.EOBJECT_ID.SoftwareVersion, out softwareVersion);

            DataItemSoftwareVersionIR diSoftwareVersion = new DataItemSoftwareVersionIR(dataItemsSet_, softwareVersion, softwareVersionValid, category_);
            dataItemsSet_.Add(diSoftwareVersion);
        }

        private void FillManufacturerIdIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            // An empty string rather than null, so the item always has text even when the value is
            // missing.
            string value = string.Empty;
            
            MbusValue manufacturerId = GetManufacturerId();
            if (null != manufacturerId)
            {
                valid = manufacturerId.Valid;
                // The item shows the ToExString text of the value, not its raw DataValue.
                value = manufacturerId.ToExString();
            }

            DataItemManufacturerIR diManufacturer = new DataItemManufacturerIR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diManufacturer);
        }

        /// <summary>
        /// When the identification number is null, the code falls back to the fabrication number. A
        /// DataValue that is not a boxed int marks the item invalid with -1 instead of throwing.
        /// </summary>
        private void FillIdentificationNumberIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;
            
            // With fallback on, GetIdentificationNumber already tries the fabrication number, so
            // the check below runs only if that also produced nothing.
            MbusValue virtIdentNumber = GetIdentificationNumber();
            if( null == virtIdentNumber )
            {
                // Reached only when no ident is stored and no valid integer fabrication number
                // exists. A stored but invalid fabrication number can still come back here and is
                // shown as invalid.
                virtIdentNumber = GetFabricationNumber();
            }

            if( null != virtIdentNumber )
            {
                // Validity comes from whichever of the two numbers was found, so an invalid
                // fallback marks the item invalid.
                valid = virtIdentNumber.Valid;

                try
                {
                    value = (int)virtIdentNumber.DataValue;
                }
                catch (InvalidCastException)
                {
                    valid = false;
                    value = -1;
                }
            }
            
            DataItemIdentificationNumberIR diIdentNumber = new DataItemIdentificationNumberIR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diIdentNumber);
        }

        private void FillAlbatrosIdIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            string value = string.Empty;
            // The item is built from the ToExString text, as for the manufacturer and device type.
            MbusValue tmp = GetAlbatrosId();
            if (null != tmp)
            {
                valid = tmp.Valid;
                value = tmp.ToExString();
            }


            // dont add the data item. It seems not to be supported by all devices where this value 
            // is present in the box.
            if (valid)
            {
                // Only a valid model version is added, so devices without it show no empty row.
                DataItemModelVersionIR diModelVersion = new DataItemModelVersionIR(dataItemsSet_, value, true, category_);
                dataItemsSet_.Add(diModelVersion);    
            }
            
        }

        private void FillFabricationNumberIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;

            // The mirror of FillIdentificationNumberIR, with the fabrication number tried first
            // and the ident number second.
            MbusValue fabNumber = GetFabricationNumber();
            if(null == fabNumber)
            {
                fabNumber = GetIdentificationNumber();
            }

            if (null != fabNumber)
            {
                valid = fabNumber.Valid;
                // This cast has no catch, unlike the ident fill, so a DataValue that is not a
                // boxed int throws out of this method.
                value = (int)fabNumber.DataValue;
            }

            DataItemFabricationNumberIR diFabNumber = new DataItemFabricationNumberIR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diFabNumber);
        }

        //----------------------

        protected void FillDiWithDeviceCurrentDate(DataItemsSet dataItemsSet_
            , DataItemCategory category_
            , bool addVisibleDateTime_)
        {
            // This is reset on every call, so the device date from an earlier fill never carries
            // over.
            _deviceDateTime = new TaldetecDateTime(DateTime.Now, TaldetecDateTime.EPartsIncluded.DateTime);

            // The reset above runs before this check, so even a call with a null set clears the
            // device date kept from an earlier fill.
            if (null == dataItemsSet_)
                return;


            // This is the date the items show. It stays the PC time unless the meter supplies a
            // valid Date-interval value.
            var tmpDeviceDate = new TaldetecDateTime(DateTime.Now, TaldetecDateTime.EPartsIncluded.DateTime);
            // Any value that is not an MbusValueDateTimeBase is handled below like a missing date.
            var devDateMbus = GetDeviceDate();

            var devDate = devDateMbus as MbusValueDateTimeBase;
            if (null != devDate
                && devDate.Valid)
            {
                // Only a meter value whose interval is Date replaces the displayed time; otherwise
                // the PC time is shown.
                _deviceDateTime = devDate.ValueDateTime;

                // When the interval is not Date, _deviceDateTime still holds the meter's own
                // value, but the items show the PC time and the flag is unchanged.
                if (devDate.Valid && (_deviceDateTime.DateIntervals == TaldetecDateTime.EDateIntervals.Date))
                {
                    // Rebuilt with EPartsIncluded.DateTime, so the shown value carries date and
                    // time parts whatever parts the meter value had.
                    tmpDeviceDate = new TaldetecDateTime(_deviceDateTime.ValueDateTime, TaldetecDateTime.EPartsIncluded.DateTime);

                    _deviceDateTime = new TaldetecDateTime(_deviceDateTime.ValueDateTime, TaldetecDateTime.EPartsIncluded.DateTime);
                    // This flag is never cleared in the shown code, so once it has been set it
                    // stays true on later fills.
                    _deviceDateValid = true;
                }

            }

            // Always fill
            DataItemDeviceDateIR diDeviceDate = new DataItemDeviceDateIR(dataItemsSet_, new TaldetecDateOnly(tmpDeviceDate), _deviceDateValid, category_);
            // The date-only item is added before the date-time item, so the set holds them in that
            // order.
            dataItemsSet_.Add(diDeviceDate);

            DataItemValueBase diDeviceDateTime;
            // addVisibleDateTime_ chooses the R variant of the date-time item, and otherwise the
            // IR variant. Both get the same date and validity.
            if (addVisibleDateTime_)
            {
                diDeviceDateTime = new DataItemDeviceDateTimeR(dataItemsSet_, tmpDeviceDate, _deviceDateValid, category_);
            }
            else
            {
                diDeviceDateTime = new DataItemDeviceDateTimeIR(dataItemsSet_, tmpDeviceDate, _deviceDateValid, category_);
            }
            dataItemsSet_.Add(diDeviceDateTime);
        }

        //--------------

        protected void FillUserIdR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Adds a user id item even when the value is missing, with -1 and marked invalid.
            bool valid = false;
            int value = -1;
            
            MbusValue userId = GetUserId();
            if (null != userId)
            {
                // DataValue is unboxed before validity is read, so an invalid value still shows
                // its raw number.
                value = (int)userId.DataValue;
                valid = userId.Valid;
            }

            DataItemUserIdR diUserId = new DataItemUserIdR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diUserId);
        }

        protected virtual void FillUserIdW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;
            
            MbusValue userId = GetUserId();
            if (null != userId)
            {
                value = (int)userId.DataValue;
                valid = userId.Valid;
            }

            // The writable item is built on dataItemsSet_.ItemCollection, while the R variant
            // takes the set itself. Both are still added through Add.
            DataItemUserIdW diUserId = new DataItemUserIdW(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(diUserId);
        }

        protected virtual void FillUserPasswordIW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int value = -1;
            
            // The password follows the same rule as the user id: -1 and invalid when missing.
            MbusValue userPw = GetUserPwd();
            if (null != userPw)
            {
                value = (int)userPw.DataValue;
                valid = userPw.Valid;
            }

            // Like the writable user id, this item is built on ItemCollection before being added
            // to the set.
            DataItemUserPasswordIW diUserPassword = new DataItemUserPasswordIW(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(diUserPassword);
        }

        //-----------------------
        // Password, UserID
        protected void FillWithDeviceSecurity(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Both calls are virtual, so an override of either one changes what this security
            // group contains.
            FillUserIdW(dataItemsSet_, category_);
            FillUserPasswordIW(dataItemsSet_, category_);
        }

        //-----------------------
        // meter readings

        protected virtual void FillWithMeterReadingsValues(DataItemsSet dataItemsSet_,
            string defaultMeasureUnit_,
            DataItemCategory category_,
            OutputFormatSpecifier fmt_)
        {
        }

        /// <summary>
        /// When the value is missing or not a date value, today is shown and marked invalid. The
        /// created item is returned so callers can link it to consumption items.
        /// </summary>
        protected DataItemDateTime FillWithLastCutoffDate(DataItemsSet dataItemsSet_,
            DataItemCategory category_)
        {
            // Today's date is the default, so the item always has a date even when the value is
            // missing or invalid.
            TaldetecDateOnly ionLastCutoffDate = new TaldetecDateOnly(DateTime.Today);
            bool valid = false;

            MbusValue lastCutoffDate = GetLastCutoffDate();
            MbusValueDateTimeBase lastCutoffDateTimeValue = lastCutoffDate as MbusValueDateTimeBase;
            // A value that exists but is not a date value gives the same result as a missing one:
            // today, marked invalid.
            if (null != lastCutoffDateTimeValue)
            {
                ionLastCutoffDate = new TaldetecDateOnly(lastCutoffDateTimeValue.ValueDateTime);
                valid = lastCutoffDateTimeValue.Valid;
            }

            DataItemLastCutoffDateR diLastCutoffDate = new DataItemLastCutoffDateR(dataItemsSet_, ionLastCutoffDate, valid, category_);
            dataItemsSet_.Add(diLastCutoffDate);

            // Callers pass this item on as the cutoff date argument of the consumption fills.
            return diLastCutoffDate;
        }

        protected void FillActualCutOffDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same pattern as FillWithLastCutoffDate, but reads the actual cutoff date and returns
            // nothing.
            TaldetecDateOnly ionActualCutOffDateTime = new TaldetecDateOnly(DateTime.Today);
            bool valid = false;

            MbusValue lastCutoffDate = GetActualCutoffDate();
            MbusValueDateTimeBase lastCutoffDateTimeValue = lastCutoffDate as MbusValueDateTimeBase;
            if (null != lastCutoffDateTimeValue)
            {
                ionActualCutOffDateTime = new TaldetecDateOnly(lastCutoffDateTimeValue.ValueDateTime);
                // Validity is copied from the meter value. A date value that is present but
                // invalid still shows its own date.
                valid = lastCutoffDateTimeValue.Valid;
            }

            DataItemActualCutoffDateR diLastCutoffDate = new DataItemActualCutoffDateR(dataItemsSet_, ionActualCutOffDateTime, valid, category_);
            dataItemsSet_.Add(diLastCutoffDate);
        }
        
        //-----------------------

        protected virtual void FillWithMaximumValues(DataItemsSet dataItemsSet_,
            DataItemCategory category_)
        {
        }

        //-----------------------

        protected virtual void FillWithDisplaySettings(DataItemsSet dataItemsSet_,
            DataItemCategory category_)
        {
        }

        //-----------------------

        protected virtual void FillWithStatisticValues(string measureUnitIn_,
            IDataCollection dataItemsSet_,
            DataItemCategory category_,
            DataItemCollection itemCollection_,
            OutputFormatSpecifier fmtSpecifier_)

        {
            // A format specifier takes precedence over the unit; the unit is used only when no
            // specifier is given.
            DataGeneratorHelpers.StatisticalValuesFillerBase statValFiller = StatisticalValuesFiller;

            // The filler instance is shared across calls, and the specifier or unit set here
            // configures it for the Fill below.
            if (fmtSpecifier_ != null)
            {
                statValFiller.SetFormatSpecifier(fmtSpecifier_);
            }
            else
            {
                statValFiller.SetMeasureUnit(measureUnitIn_);
            }

            // The filler writes into dataItemsSet_ and itemCollection_, both given by the caller,
            // not into a set held by this class.
            statValFiller.Fill(dataItemsSet_, category_, itemCollection_);
        }

        // Implements IDataGeneratorStatistics, returns the number of statistic values
        public uint GetMaxStatisticsValue()
        {
            // Read directly from device memory on each call, so it reflects the current DevMemory.
            uint retVal = DevMemory.MaxStatisticsValue;
            return retVal;
        }

        /// <summary>
        /// The base ignores channel and medium and returns the parameterless GetDateOfLastMonthEnd
        /// result. Overrides can use them.
        /// </summary>
        public virtual MbusValueDateTimeBase GetDateOfLastMonthEnd(int channelNum_, EMedium eMedium_ = EMedium.Unknown)
        {
            return GetDateOfLastMonthEnd();
        }

        public virtual MbusValue GetLastMonthConsumption(int channelNum_, EMedium eMedium_ = EMedium.Unknown)
        {
            // As with the month-end date, channel and medium are ignored in the base version.
            return GetLastMonthConsumption();
        }

        public virtual MbusValue GetMonthStatisticValue(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.Unknown)
        {
            // The name comes from the virtual GetMonthStatisticVarName, so overriding that method
            // alone is enough to supply monthly values.
            string varName = GetMonthStatisticVarName(month_, channelNum_, eMedium_);
            return GetValue(varName);
        }

        /// <summary>
        /// The memory variable of a month's statistic value; a generator that reads no statistics
        /// (the identification generators) names none, so GetMonthStatisticValue gives null.
        /// </summary>
        public virtual string GetMonthStatisticVarName(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.Unknown)
        {
            return null;
        }

        /// <summary>
        /// Only the low 3 bits of the resolution byte count, so the ratio is 10^0..10^7. Example:
        /// byte 0x0B gives 3 and a ratio of 1000. A missing value gives drbVal_ 0 and ratio 1.
        /// </summary>
        private double GetRatioFromDimensionResolutionByte(string varName_, out uint drbVal_)
        {
            drbVal_ = 0;

            // A null, empty or whitespace name gives ratio 1 and drbVal_ 0 without any lookup.
            if (string.IsNullOrWhiteSpace(varName_))
            {
                return 1.0;
            }

            double ratio = 1.0;

            MbusValue drbVv = GetValue(varName_);
            if (null != drbVv)
            {
                // DataValue must unbox as int; masking with 0x7 keeps exponents 0 to 7, and 0x7
                // gives 10^7 = 10000000.
                drbVal_ = (uint)(((int)drbVv.DataValue) & 0x7);
            }
            if (0 != drbVal_)
            {
                ratio = Math.Pow(10.0, drbVal_);
            }

            return ratio;
        }

        public virtual double GetStatisticValuesDiffRatio(out uint drbVal_, int channelNum_ = 0, EMedium eMedium_ = EMedium.Unknown)
        {
            // The name comes from the mapper per channel. An empty name yields ratio 1 and drbVal_
            // 0.
            string drbVarName = DevMemory.NameMapper.DRB(channelNum_);
            double ratioRetVal = GetRatioFromDimensionResolutionByte(drbVarName, out drbVal_);

            return ratioRetVal;
        }

        // heat cost allocator
        protected MbusValue GetArticleNumber()
        {
            MbusValue value;
            // The TryGetValue result is not used; value is checked for null below instead.
            TryGetValue("R_xASNNumber", out value);

            if (null == value)
            {
                // Device type is the fallback when no article number is stored under that name.
                value = GetDeviceType();
            }
            
            if (null == value)
            {
                // Callers never get null: when neither value exists, an empty placeholder marked
                // Undefined comes back.
                value = new MbusValueRamBytesSequence(null, false);
                value.Undefined = true;
                return value;
            }
            
            // Invalid or undefined values are returned as they are, and the 0xFF check is skipped
            // for them.
            if((!value.Valid) || value.Undefined)
            {
                return value;
            }

            // DataValue is cast to a byte array here, so any other boxed type throws.
            byte[] arrAsn = (byte[])value.DataValue;
            if (null == arrAsn)
            {
                // The invalid flag is set on the value object that was read, not on a new copy.
                value.SetValid(false);
                return value;
            }

            // check for 0xff fill area, use only a valid value
            bool foundValidChar = false;
            // Memory filled entirely with 0xFF counts as never written, so the value is marked
            // invalid. One other byte is enough to keep it.
            foreach (byte currChar in arrAsn)
            {
                if (255 != currChar)
                {
                    foundValidChar = true;
                    break;
                }
            }

            // Example: {0xFF, 0xFF} is marked invalid, while {0xFF, 0x31} keeps its flag.
            if (!foundValidChar)
            {
                value.SetValid(false);
            }
            
            return value;
        }

        protected void FillInstallationDateIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The empty date is the default, so the item is always added even when no usable date
            // exists.
            TaldetecDateOnly installationDate = TaldetecDateOnly.GetEmpty();
            bool dateValid = false;

            MbusValue lastInstallationDate = GetInstallationDate();
            MbusValueDateTimeBase lastInstallationDateTimeValue = lastInstallationDate as MbusValueDateTimeBase;
            // Only Date-interval values are shown; anything else leaves an empty date and marks it
            // invalid.
            if ((null != lastInstallationDateTimeValue) && (lastInstallationDateTimeValue.Valid))
            {
                // A valid value with any interval other than Date leaves the empty date and marks
                // it invalid.
                if (lastInstallationDateTimeValue.ValueDateTime.DateIntervals == TaldetecDateTime.EDateIntervals.Date)
                {
                    installationDate = new TaldetecDateOnly(lastInstallationDateTimeValue.ValueDateTime);
                    dateValid = lastInstallationDateTimeValue.Valid;
                }
            }

            // The item is built on ItemCollection and then added to the set.
            DataItemInstallationDateIR lastInstallationDateOnly = new DataItemInstallationDateIR(dataItemsSet_.ItemCollection, installationDate, dateValid, category_);
            dataItemsSet_.Add(lastInstallationDateOnly);
        }

        // The first occurence of an error (= MP569 alone ) 
        protected virtual void FillErrorDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid;

            // Goes through the virtual GetErrorDate, and CheckTaldetecDate then decides both the
            // date and its validity.
            MbusValue errDateMbusValue = GetErrorDate();
            TaldetecDateOnly ionErrorDate = CheckTaldetecDate(errDateMbusValue, out valid);

            DataItemErrorDateR diErrorDate = new DataItemErrorDateR(dataItemsSet_.ItemCollection, ionErrorDate, valid, category_);
            dataItemsSet_.Add(diErrorDate);
        }

        /// <summary>
        /// Returns an empty date unless the value is a valid, non-empty Date. An Overflow interval
        /// is treated as valid but its date stays empty.
        /// </summary>
        protected TaldetecDateOnly CheckTaldetecDate(MbusValue mbusValue_, out bool dateValid_)
        {
            // Missing values, non-date values and intervals other than Date or Overflow all return
            // this empty date with false.
            TaldetecDateOnly ionDate = TaldetecDateOnly.GetEmpty();

            dateValid_ = false;

            var date = mbusValue_ as MbusValueDateTimeBase;
            if (null != date)
            {
                TaldetecDateTime idt = date.ValueDateTime;

                if (idt.DateIntervals == TaldetecDateTime.EDateIntervals.Date)
                {
                    // Example: a valid but empty Date gives dateValid_ true while the returned
                    // date stays empty.
                    dateValid_ = idt.Valid;
                    if (idt.Valid && !idt.IsEmpty)
                    {
                        ionDate = new TaldetecDateOnly(idt);
                    }
                }
                else if (idt.DateIntervals == TaldetecDateTime.EDateIntervals.Overflow)
                {
                    dateValid_ = true; // if date has reached the end, test engineer don't know if device was empty before
                }
                
            }

            return ionDate;
        }

        //-------------------

        protected void FillCustomerLocationR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The default 0 is shown whenever the value is missing or invalid.
            bool valid = false;
            int customerLocation = 0;
            
            MbusValue customerLoc = GetCustomerLocation();
            // The read-only variant shows 0 unless the value is valid; the writable one below
            // shows the raw value and its validity.
            if ((null != customerLoc) && (customerLoc.Valid))
            {
                valid = customerLoc.Valid;
                customerLocation = (int)customerLoc.DataValue;
            }

            DataItemInstallationLocationIdR diInstallationLocation = new DataItemInstallationLocationIdR(dataItemsSet_.ItemCollection, customerLocation, valid, category_);
            dataItemsSet_.Add(diInstallationLocation);
        }

        protected void FillCustomerLocationW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            int customerLocation = 0;
            
            MbusValue customerLoc = GetCustomerLocation();
            // An invalid value still provides its raw DataValue here, together with its false
            // flag.
            if ((null != customerLoc))
            {
                valid = customerLoc.Valid;
                customerLocation = (int)customerLoc.DataValue;
            }

            // This writable item type comes from the DataW namespace; it is built on
            // ItemCollection like the others.
            DataW.DataItemInstallationLocationIdW diInstallationLocation = new DataW.DataItemInstallationLocationIdW(dataItemsSet_.ItemCollection, customerLocation, valid, category_);
            dataItemsSet_.Add(diInstallationLocation);
        }

        protected void FillDeviceStateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int deviceState;
            // Through GetIntValue, a missing device state gives -1 and false.
            bool deviceStateValid = GetIntValue(MbusConst.EOBJECT_ID.DeviceState, out deviceState);

            DataItemDeviceStateR diDeviceState = new DataItemDeviceStateR(dataItemsSet_.ItemCollection, deviceState, deviceStateValid, category_);
            dataItemsSet_.Add(diDeviceState);
        }


        protected virtual MbusValue GetOldArtNumber()
        {
            // The value name comes from the mapper, and the method is virtual so a derived
            // generator can read the number elsewhere.
            string valueName = DevMemory.NameMapper.OldArtNumber();
            return GetValue(valueName);
        }

        // heat cost allocator
        protected void FillOldArticleNumberIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null array with false is passed when the value is missing.
            byte[] oldArticleNumber = null;
            bool oldArticleNumberValid = false;

            MbusValue oldArtNumber = GetOldArtNumber();
            if (null != oldArtNumber)
            {
                // The DataValue is cast to a byte array, so a value of any other type throws.
                oldArticleNumber = (byte[])oldArtNumber.DataValue;
                oldArticleNumberValid = oldArtNumber.Valid;
            }

            DataItemOldArticleNumberIR diOldArticleNumber = new DataItemOldArticleNumberIR(dataItemsSet_.ItemCollection, oldArticleNumber, oldArticleNumberValid, category_);
            dataItemsSet_.Add(diOldArticleNumber);
        }


        protected virtual MbusValue GetIrDACommunicationCredit()
        {
            // The name comes from the mapper, as with the other mapper-based getters.
            string valueName = DevMemory.NameMapper.IrDACommCredit();
            return GetValue(valueName);
        }


        protected void FillIrDACommunicationCreditR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            var valid = false;
            var communicationCredit = 0;


            var irdaCommunicationCredit = GetIrDACommunicationCredit();

            // The item shows 0 unless the credit value is present and valid.
            if ((null != irdaCommunicationCredit) && (irdaCommunicationCredit.Valid))
            {
                valid = irdaCommunicationCredit.Valid;
                communicationCredit = (int) irdaCommunicationCredit.DataValue;
            }

            var diCommunicationCredit = new DataItemIrdaCommunicationCreditR(dataItemsSet_.ItemCollection, communicationCredit, valid, category_);
            dataItemsSet_.Add(diCommunicationCredit);
        }


        /// <summary>
        /// Shared by FillDeviceTypeIR and by the fallback in GetArticleNumber.
        /// </summary>
        private MbusValue GetDeviceType()
        {
            MbusValue value = GetValue(MbusConst.EOBJECT_ID.DeviceType);
            return value;
        }

        private void FillDeviceTypeIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;
            string value = string.Empty;
            
            MbusValue deviceType = GetDeviceType();
            if (null != deviceType)
            {
                valid = deviceType.Valid;
                // The device type is shown as its ToExString text.
                value = deviceType.ToExString();
            }

            DataItemDeviceTypeIR diDeviceType = new DataItemDeviceTypeIR(dataItemsSet_, value, valid, category_);
            dataItemsSet_.Add(diDeviceType);
        }

        // Used for filling parametrization set parameters
        protected void FillParameterSetIdentIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue deviceType = GetValue(MbusConst.EOBJECT_ID.ParameterSetIdent);

            // Unlike most fills, nothing is added when the value is missing.
            if (null != deviceType)
            {
                // The raw bytes are passed to the item even when the value is invalid.
                byte[] parameterSetIdentValue = (byte[])deviceType.DataValue;
                bool parameterSetIdentValid = deviceType.Valid;

                DataItemParameterSetIdentIR diParameterSetIdent = new DataItemParameterSetIdentIR(dataItemsSet_.ItemCollection, parameterSetIdentValue, parameterSetIdentValid, category_);
                dataItemsSet_.Add(diParameterSetIdent);
            }
        }

        /// <summary>
        /// A negative remaining time is treated as unknown; 0 months is still valid.
        /// </summary>
        protected virtual void FillWithRemainingBatteryPeriod(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool valid = false;

            // The value is passed to the item even when it is negative; it is only marked invalid.
            int value = GetRemainingBatteryTimeInMonthsValue();
            if (value >= 0)
            {
                valid = true;
            }
            DataItemRemainingBatteryPeriodR diPeriod = new DataItemRemainingBatteryPeriodR(dataItemsSet_.ItemCollection, value, valid, category_);
            dataItemsSet_.Add(diPeriod);
        }

        protected virtual MbusValue GetProofTotalNumber()
        {
            // Looked up by a name from the mapper; the method is virtual, so overrides can change
            // where the number comes from.
            string valueName = DevMemory.NameMapper.ProofTotalNumber();
            return GetValue(valueName);
        }

        protected void FillProofTotalR(DataItemsSet dataItemsSet_,  DataItemCategory category_)
        {
            bool valid = false;
            // -1 remains when the value is missing. An invalid value still shows its raw number.
            int proofTotalNumber = -1;

            MbusValue proofTotalNo = GetProofTotalNumber();

            if ((null != proofTotalNo))
            {
                valid = proofTotalNo.Valid;
                proofTotalNumber = (int)proofTotalNo.DataValue;
            }

            DataItemProofTotalR diProofTotalNumber = new DataItemProofTotalR(dataItemsSet_, proofTotalNumber, valid, category_);
            dataItemsSet_.Add(diProofTotalNumber);
        }


		#region ci8
		protected virtual MbusValue GetCurrentConsumptionValue()
		{
		    // The mapper supplies the name, so the value read here depends on the device's name
		    // table.
		    string valueName = DevMemory.NameMapper.CurrentConsumptionValue();
			return GetValue(valueName);
		}

        /// <summary>
        /// The base has no previous-year value, so FillConsumptionValueCutOffDayR adds no item for
        /// it unless this is overridden.
        /// </summary>
        protected virtual MbusValue GetPreviousYearCutOffValue()
        {
            // A derived generator overrides this to supply the value used for
            // isPreviousYearCutOff_.
            return null;
        }

        protected void FillCurrentConsumptionValueR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, OutputFormatSpecifier fmt_ = null)
        {
            bool valid = false;
            int decimalDigits = 0;
            uint rollovers = 0;
            string measureUnit = string.Empty;
            // -1, invalid and no unit remain when the value is missing or is not an
            // MbusValueInteger.
            double currConsumpVal = -1;

            MbusValue currentConsumptionVal = GetCurrentConsumptionValue();
            MbusValueInteger mbusCurrConsumption = currentConsumptionVal as MbusValueInteger;

            if (null != mbusCurrConsumption)
            {
                valid = mbusCurrConsumption.Valid;
                // fmt_ defaults to null but is used without a check, so callers must pass a
                // specifier.
                currConsumpVal = fmt_.ApplyDivider(mbusCurrConsumption.NumericValue);
                // The decimal places come from the format specifier for this value, next to the
                // divided number.
                decimalDigits = fmt_.GetDecimalPlaces(mbusCurrConsumption);
                measureUnit = mbusCurrConsumption.MeasureUnit;

                if (mbusCurrConsumption is MbusValueIntOverflow)
                {
                    MbusValueIntOverflow mbusValueOverflow = mbusCurrConsumption as MbusValueIntOverflow;
                    // MaxValue is taken as the rollover figure for overflow-capable integers;
                    // other integers report 0.
                    rollovers = mbusValueOverflow.MaxValue;
                }
            }

            // The item is created and added whether or not the value exists.
            DataItemCurrentConsumptionValueR diCurrentConsumpValIR = new DataItemCurrentConsumptionValueR(dataItemsSet_, currConsumpVal, valid, decimalDigits, rollovers, category_);

            // The value's own unit wins. For example, a value with unit m3 keeps it, and a value
            // with no unit gets defaultMeasureUnit_.
            if (string.IsNullOrEmpty(measureUnit))
            {
                measureUnit = defaultMeasureUnit_;
            }

            diCurrentConsumpValIR.MeasureUnit = measureUnit;
            dataItemsSet_.Add(diCurrentConsumpValIR);
        }

		protected DataItemValueBase FillConsumptionValueCutOffDayR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, DataItemDateTime diLastCutoffDate_, bool isPreviousYearCutOff_ = false, OutputFormatSpecifier fmt_ = null)
        {
            bool valid = false;
            bool undefined = false;
            int decimalDigits = 0;
            uint rollovers = 0;
            string measureUnit = string.Empty;
            double consumpLastCutOff = -1;

            MbusValue consumpValLasCutoff = null;
            // The flag only chooses the source value and the item type; everything else is shared.
            if (isPreviousYearCutOff_)
            {
                consumpValLasCutoff = GetPreviousYearCutOffValue();
            }
            else
            {
                consumpValLasCutoff = GetLastCutoffValue();
            }

            // A value that exists but is not an MbusValueInteger still creates an item below, with
            // -1 and invalid, because that test is on the raw value.
            MbusValueInteger mbusConsumpValLastCutoff = consumpValLasCutoff as MbusValueInteger;
            if (null != mbusConsumpValLastCutoff)
            {
                valid = mbusConsumpValLastCutoff.Valid;
                // Undefined is copied to the item after it is created, separately from validity.
                undefined = mbusConsumpValLastCutoff.Undefined;
                consumpLastCutOff = fmt_.ApplyDivider(mbusConsumpValLastCutoff.NumericValue);
                decimalDigits = fmt_.GetDecimalPlaces(mbusConsumpValLastCutoff);
                measureUnit = mbusConsumpValLastCutoff.MeasureUnit;

                if (mbusConsumpValLastCutoff is MbusValueIntOverflow)
                {
                    MbusValueIntOverflow mbusValueOverflow = mbusConsumpValLastCutoff as MbusValueIntOverflow;
                    rollovers = mbusValueOverflow.MaxValue;
                }
            }

            DataItemValueBase diLastCutoffConsumpVal = null;

            // No item is added when the source value is missing, unlike most fills which add an
            // invalid placeholder.
            if (null != consumpValLasCutoff)
            {
                if (isPreviousYearCutOff_)
                {
                    diLastCutoffConsumpVal = new DataItemPreviousYearCutOffValueR(dataItemsSet_, consumpLastCutOff, valid, decimalDigits, rollovers, category_);
                }
                else
                {
                    diLastCutoffConsumpVal = new DataItemConsumptionValueLastCutOffDayR(dataItemsSet_, consumpLastCutOff, valid, decimalDigits, rollovers, category_);
                }
            }

            if (null != diLastCutoffConsumpVal)
            {
                diLastCutoffConsumpVal.Undefined = undefined;
                if (string.IsNullOrEmpty(measureUnit))
                {
                    measureUnit = defaultMeasureUnit_;
                }

                diLastCutoffConsumpVal.MeasureUnit = measureUnit;
                dataItemsSet_.Add(diLastCutoffConsumpVal);
            }

            // Null when no item was added, so callers must check before linking to it.
            return diLastCutoffConsumpVal;
        }

        protected DataItemValueBase FillConsumptionValueLastCutOffDayR(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, DataItemDateTime diLastCutoffDate_, OutputFormatSpecifier fmt_ = null)
        {
            // This always uses the last cutoff value, never the previous-year one.
            return FillConsumptionValueCutOffDayR(dataItemsSet_, defaultMeasureUnit_, category_, diLastCutoffDate_,false,fmt_);
        }
        #endregion


        //---------------------------------------------------
        //---------------------------------------------------
        #region Wireless functions



        protected void FillWithWirelessInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // A null set adds nothing.
            if (null == dataItemsSet_)
                return;


            // The four wireless items are added in this order: OMS flag, RF configuration,
            // synchronous timer, network address.
            FillDeviceOmsCapableIR(dataItemsSet_, category_);
            FillRFConfigurationR(dataItemsSet_, category_);
            FillRFSynchronousTimerR(dataItemsSet_, category_);
            FillNetworkAddressR(dataItemsSet_, category_);

        }

        private void FillDeviceOmsCapableIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The flag comes from IsOmsDev and is always marked valid.
            DataItemDeviceOmsCapableIR diDeviceOmsCapable = new DataItemDeviceOmsCapableIR(dataItemsSet_.ItemCollection, IsOmsDev, true, category_);
            dataItemsSet_.Add(diDeviceOmsCapable);
        }

        private void FillRFConfigurationR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            MbusValue rfCfgActiveWakeUp;

            int value = 0;
            bool valid = false;

            int value2 = 0;
            bool valid2 = false;

            // GetRfConfig returns the main configuration and passes the wake-up configuration out
            // as the second value.
            MbusValue rfConfig = GetRfConfig(out rfCfgActiveWakeUp);
            if (null != rfConfig)
            {
                value = (int)rfConfig.DataValue;
                valid = rfConfig.Valid;
            }

            if (null != rfCfgActiveWakeUp)
            {
                value2 = (int)rfCfgActiveWakeUp.DataValue;
                valid2 = rfCfgActiveWakeUp.Valid;
            }

            DataItemRFConfiguration.DataItemRFConfigurationR diRfConfig =
                new DataItemRFConfiguration.DataItemRFConfigurationR(dataItemsSet_.ItemCollection, value, valid, category_);

            // The second pair is set only when the wake-up value exists; otherwise the item keeps
            // the defaults from its constructor.
            if (null != rfCfgActiveWakeUp)
            {
                diRfConfig.ItemValue2 = value2;
                diRfConfig.Valid2 = valid2;
            }
            dataItemsSet_.Add(diRfConfig);
            // Children are created after the parent is in the set.
            diRfConfig.CreateChildren();
        }

        protected virtual MbusValue GetNetworkAddress()
        {
            // The mapper provides the name; the method is virtual, so overrides may read the
            // address elsewhere.
            string valueName = DevMemory.NameMapper.NetworkAddress();
            return GetValue(valueName);
        }

        private void FillNetworkAddressR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // -1 and invalid remain when no network address exists.
            int networkAddress = -1;
            bool valid = false;
            
            MbusValue mbusNetworkAddress = GetNetworkAddress();
            if (null != mbusNetworkAddress)
            {
                networkAddress = (int)mbusNetworkAddress.DataValue;
                valid = mbusNetworkAddress.Valid;
            }

            DataItemNetworkAddressR diNetworkAddress = new DataItemNetworkAddressR(dataItemsSet_.ItemCollection, networkAddress, valid, category_);
            dataItemsSet_.Add(diNetworkAddress);
        }

        private void FillRFSynchronousTimerR(DataItemsSet dataItemsSet_,  DataItemCategory category_)
        {
            int rfSynchronousTimer = -1;
            bool valid = false;

            // The timer is read through GetSynchronousTimer, and -1 remains when it is missing.
            MbusValue synchTimer = GetSynchronousTimer();
            if (null != synchTimer)
            {
                rfSynchronousTimer = (int)synchTimer.DataValue;
                valid = synchTimer.Valid;
            }

            DataItemRFConfiguration.DataItemRFSynchronousTimerR diRfSynchronousTime =
                new DataItemRFConfiguration.DataItemRFSynchronousTimerR(dataItemsSet_.ItemCollection, rfSynchronousTimer, valid, category_);

            dataItemsSet_.Add(diRfSynchronousTime);
        }

        protected void FillWithParameterizedRadioSettings(DataItemsSet dataItemsSet_,
                DataItemCategory category_, bool devCfgHasRadio_)
        {
            // A null set adds nothing, not even the OMS item.
            if (null == dataItemsSet_)
                return;


            // The OMS item comes first, as in FillWithWirelessInfo.
            FillDeviceOmsCapableIR(dataItemsSet_, category_);

            int value = 0;
            bool valid = false;

            int value2 = 0;
            bool valid2 = false;

            bool rfCfgActiveWakeUpMonthly = false;
            bool rfCfgActiveWakeUpMonthlySeldom = false;

            MbusValue rfCfgActiveWakeUp = null;
            MbusValue rfConfig = GetRfConfig(out rfCfgActiveWakeUp);

            if (null != rfConfig)
            {
                // Validity is not required for the monthly flag; only the raw configuration value
                // is tested.
                value = (int)rfConfig.DataValue;
                valid = rfConfig.Valid;
                // The monthly flags are needed later to scale the delay days from monthly to
                // yearly units.
                rfCfgActiveWakeUpMonthly = DataItemRFConfiguration.DataItemRFConfigurationBase.IsWalkByMonthly(value);
            }

            if (null != rfCfgActiveWakeUp)
            {
                value2 = (int)rfCfgActiveWakeUp.DataValue;
                valid2 = rfCfgActiveWakeUp.Valid;
                rfCfgActiveWakeUpMonthlySeldom = DataItemRFConfiguration.DataItemRFConfigurationBase.IsWalkByMonthly(value2);
            }

            // This IW item stores its second pair in Value2 and Valid2, while the R variant uses
            // ItemValue2.
            DataItemRFConfiguration.DataItemRFConfigurationIW diRfConfig =
                new DataItemRFConfiguration.DataItemRFConfigurationIW(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != rfCfgActiveWakeUp)
            {
                diRfConfig.Value2 = value2;
                diRfConfig.Valid2 = valid2;
            }
            dataItemsSet_.Add(diRfConfig);

            //-------

            int walkbySeasons = 0;
            bool walkbySeasonsValid = false;

            int walkbySeasons2 = 0;
            bool walkbySeasons2Valid = false;

            // Both variables are reused for the days-per-season pair, so the wake-up out value is
            // overwritten here.
            rfConfig = GetWalkbyDaysPerSaison(out rfCfgActiveWakeUp);
            if (null != rfConfig)
            {
                walkbySeasons = (int)rfConfig.DataValue;
                walkbySeasonsValid = rfConfig.Valid;
            }

            if (null != rfCfgActiveWakeUp)
            {
                walkbySeasons2 = (int)rfCfgActiveWakeUp.DataValue;
                walkbySeasons2Valid = rfCfgActiveWakeUp.Valid;
            }

            // Walk-by detail items appear only for a radio configuration with a valid, non-zero
            // days-per-season value.
            bool doFillWalkbySaisonLeft = walkbySeasonsValid && (0 != walkbySeasons) && devCfgHasRadio_;
            if (doFillWalkbySaisonLeft)
            {
                // Marked valid outright, because the condition above already requires
                // walkbySeasonsValid.
                DataItemWalkbyDaysPerSaisonBase diRfConfigActiveWakeUp =
                    new DataItemWalkbyDaysPerSaisonIR(dataItemsSet_.ItemCollection, walkbySeasons, true, category_);

                if (null != rfCfgActiveWakeUp)
                {
                    diRfConfigActiveWakeUp.ItemValue2 = walkbySeasons2;
                    diRfConfigActiveWakeUp.Valid2 = walkbySeasons2Valid;
                }

                dataItemsSet_.Add(diRfConfigActiveWakeUp);
            }
            // Children of the RF item are created after the optional days-per-season item is
            // added, so they can see it.
            diRfConfig.CreateChildren();

            // The follow-up walk-by items share the condition of the days-per-season item, so
            // either all of them appear or none do.
            if (doFillWalkbySaisonLeft)
            {
                FillWalkbySaisonsLeftIR(dataItemsSet_, category_);
                // The monthly flags found earlier decide whether each delay-days value is divided
                // by 12.
                FillWalkbyDelayDaysW(dataItemsSet_, category_, rfCfgActiveWakeUpMonthly, rfCfgActiveWakeUpMonthlySeldom);
                FillWalkbyHours(dataItemsSet_, category_);
            }
        }

        private void FillWalkbySaisonsLeftR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int valueRound = 0;
            bool validRound = false;
            int value = 0;
            bool valid = false;

            MbusValue valRound;
            // -1 selects the main value, as the channel switch in the IW variant shows.
            MbusValue val = GetWalkbySaisonsLeft(-1, out valRound);

            // round
            if (null != val)
            {
                value = (int)val.DataValue;
                valid = val.Valid;
            }
            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                validRound = valRound.Valid;
            }

            DataItemWalkbySaisonsLeftR diWalkbySaisonsLeft =
                new DataItemWalkbySaisonsLeftR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != valRound)
            {
                diWalkbySaisonsLeft.ItemValue2 = valueRound;
                diWalkbySaisonsLeft.Valid2 = validRound;
            }
            dataItemsSet_.Add(diWalkbySaisonsLeft);
        }

        private void FillWalkbySaisonsLeftIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int valueRound = 0;
            bool validRound = false;
            int value = 0;
            bool valid = false;

            MbusValue valRound;
            // Same read as the R variant; only the item type differs.
            MbusValue val = GetWalkbySaisonsLeft(-1, out valRound);

            // round
            if (null != val)
            {
                value = (int)val.DataValue;
                valid = val.Valid;
            }
            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                validRound = valRound.Valid;
            }

            DataItemWalkbySaisonsLeftIR diWalkbySaisonsLeft =
                new DataItemWalkbySaisonsLeftIR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != valRound)
            {
                diWalkbySaisonsLeft.ItemValue2 = valueRound;
                diWalkbySaisonsLeft.Valid2 = validRound;
            }
            dataItemsSet_.Add(diWalkbySaisonsLeft);
        }

        private bool FillWalkbySaisonsLeftIW(DataItemsSet dataItemsSet_, DataItemCategory category_, int channelNum_)
        {
            int valueRound = 0;
            bool validRound = false;
            int value = 0;
            bool valid = false;

            MbusValue valRound;
            // Here the channel comes from the caller's loop, so each channel is read on its own.
            MbusValue val = GetWalkbySaisonsLeft(channelNum_, out valRound);

            // round
            if (null != val)
            {
                value = (int)val.DataValue;
                valid = val.Valid;
            }
            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                validRound = valRound.Valid;
            }

            EDataItem wbSaisonsLeftId = EDataItem.Undefined;
            // Channels -1 and 0 share the main item id; channels 1..3 are offset by
            // 0x12000..0x14000, and other channels create nothing.
            switch (channelNum_)
            {
                case -1: // main value
                case 0:
                    wbSaisonsLeftId = EDataItem.WalkbySaisonsLeftIW;
                    break;
                case 1:
                    // Example: channel 2 uses the main id plus 0x13000.
                    wbSaisonsLeftId = EDataItem.WalkbySaisonsLeftIW + 0x12000;
                    break;
                case 2:
                    wbSaisonsLeftId = EDataItem.WalkbySaisonsLeftIW + 0x13000;
                    break;
                case 3:
                    wbSaisonsLeftId = EDataItem.WalkbySaisonsLeftIW + 0x14000;
                    break;
            }

            bool created = false;
            DataItemWalkbySaisonsLeftBase diWalkbySaisonsLeft = null;

            if (wbSaisonsLeftId != EDataItem.Undefined)
            {
                // An existing item for the id is kept, so the -1 and 0 loop passes add only one
                // item.
                diWalkbySaisonsLeft = dataItemsSet_.ItemCollection.Find(wbSaisonsLeftId) as DataItemWalkbySaisonsLeftBase;
                if (null == diWalkbySaisonsLeft)
                {
                    diWalkbySaisonsLeft = DataItemWalkbySaisonsLeftBase.CreateNewDataItem(wbSaisonsLeftId,
                        dataItemsSet_.ItemCollection, value, valid, category_);
                    if (null == diWalkbySaisonsLeft)
                    {
                        // A failed creation is only logged, and the method returns false.
                        _log.WarnFormat("Unable to create DataItem for Id={0}=0x{1:X}",
                            wbSaisonsLeftId.GetName(),  (int)wbSaisonsLeftId);
                    }
                    else
                    {
                        if (null != valRound)
                        {
                            diWalkbySaisonsLeft.ItemValue2 = valueRound;
                            diWalkbySaisonsLeft.Valid2 = validRound;
                        }
                        dataItemsSet_.Add(diWalkbySaisonsLeft);
                        created = true;
                    }
                }
            }

            // True only when a new item was created and added.
            return created;
        }

        private void FillWalkbyDelayDaysW(DataItemsSet dataItemsSet_, DataItemCategory category_,
            bool activeWbMonthly_, bool inactiveWbMonthly_)
        {
            int valueRound = 0;
            bool validRound = false;
            int value = 0;
            bool valid = false;

            MbusValue valRound;
            // The main and round values come as a pair; the round value is passed out.
            MbusValue val = GetWalkbyDelayDays(out valRound);

            // round
            if (null != val)
            {
                value = (int)val.DataValue;
                // In monthly mode the stored value is divided by 12 with integer division, for
                // example 30 gives 2.
                if (activeWbMonthly_) value /= 12;
                valid = val.Valid;
            }
            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                // The round value is scaled by the second flag, which is independent of the first.
                if (inactiveWbMonthly_) valueRound /= 12;
                validRound = valRound.Valid;
            }

            // The item is added even when both values are missing, with 0 and invalid.
            DataItemWalkbyDelayDaysW diDelayDaysSaison =
                new DataItemWalkbyDelayDaysW(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != valRound)
            {
                diDelayDaysSaison.ItemValue2 = valueRound;
                diDelayDaysSaison.Valid2 = validRound;
            }
            dataItemsSet_.Add(diDelayDaysSaison);
        }

        private void FillWalkbyDelayDaysR(DataItemsSet dataItemsSet_, DataItemCategory category_,
            bool activeWbMonthly_, bool inactiveWbMonthly_)
        {
            int valueRound = 0;
            bool validRound = false;
            int value = 0;
            bool valid = false;

            MbusValue valRound;
            MbusValue val = GetWalkbyDelayDays(out valRound);

            // round
            if (null != val)
            {
                value = (int)val.DataValue;
                // The same scaling as the W variant: for example, 24 gives 2 in monthly mode.
                if (activeWbMonthly_) value /= 12;
                valid = val.Valid;
            }
            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                if (inactiveWbMonthly_) valueRound /= 12;
                validRound = valRound.Valid;
            }

            DataItemWalkbyDelayDaysR diDelayDaysSaison =
                new DataItemWalkbyDelayDaysR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != valRound)
            {
                diDelayDaysSaison.ItemValue2 = valueRound;
                diDelayDaysSaison.Valid2 = validRound;
            }
            dataItemsSet_.Add(diDelayDaysSaison);
        }

        private void FillWalkbyHours(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int value;
            bool valid;
            int valueRound;
            bool validRound;

            // round
            MbusValue val = CalcWalkbyStartHour(out value, out valid, out valueRound, out validRound);


            // The hours item and the start-hour item receive the same converted start value.
            DataItemWalkbyHoursW diHours =
                new DataItemWalkbyHoursW(dataItemsSet_.ItemCollection, value, valid, category_);

            DataItemWalkbyStartHourIR diStartHour =
                new DataItemWalkbyStartHourIR(dataItemsSet_.ItemCollection, value, valid, category_);

            // The second value pair is set only when the round value exists; the start hour is
            // converted for display before it is shown.
            if (null != val)
            {
                diHours.ItemValue2 = valueRound;
                diHours.Valid2 = validRound;

                diStartHour.ItemValue2 = valueRound;
                diStartHour.Valid2 = validRound;
            }

            // The hours item is added before the start-hour item.
            dataItemsSet_.Add(diHours);
            dataItemsSet_.Add(diStartHour);
        }

        private void FillWalkbyStartHourR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int value;
            bool valid;
            int valueRound;
            bool validRound;

            // round
            MbusValue val = CalcWalkbyStartHour(out value, out valid, out valueRound, out validRound);

            // The R counterpart of FillWalkbyHours, with the same values in both items.
            DataItemWalkbyHoursR diHours =
                new DataItemWalkbyHoursR(dataItemsSet_.ItemCollection, value, valid, category_);

            DataItemWalkbyStartHourR diStartHour =
                new DataItemWalkbyStartHourR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != val)
            {
                diHours.ItemValue2 = valueRound;
                diHours.Valid2 = validRound;

                diStartHour.ItemValue2 = valueRound;
                diStartHour.Valid2 = validRound;
            }

            dataItemsSet_.Add(diHours);
            dataItemsSet_.Add(diStartHour);
        }

        /// <summary>
        /// Returns the round value so callers know whether the second pair exists. Both hours pass
        /// through GuiStartTime.
        /// </summary>
        private MbusValue CalcWalkbyStartHour(out int activeVal_, out bool activeIsValid_, out int inactiveVal_, out bool inactiveIsValid_)
        {
            activeVal_ = 0;
            activeIsValid_ = false;
            inactiveVal_ = 0;
            inactiveIsValid_ = false;

            MbusValue valRound;
            // The round value is passed out through valRound and returned, so callers can tell
            // whether the second pair exists.
            MbusValue val = GetWalkbyStartHour(out valRound);

            if (null != val)
            {
                // The raw value is converted by GuiStartTime before it is returned.
                activeVal_ = (int)val.DataValue;
                activeVal_ =
                    StartStopTimeCalculator.GuiStartTime(activeVal_);

                activeIsValid_ = val.Valid;
            }
            if (null != valRound)
            {
                inactiveVal_ = (int)valRound.DataValue;
                inactiveVal_ =
                    StartStopTimeCalculator.GuiStartTime(inactiveVal_);

                inactiveIsValid_ = valRound.Valid;
            }

            return valRound;
        }


        protected void FillWithWalkbyInfoR(DataItemsSet dataItemsSet_, DataItemCategory category_, bool devCfgHasRadio_)
        {
            // A null set adds nothing.
            if (null == dataItemsSet_)
                return;

            bool activeWbMonthly;
            bool inactiveWbMonthly;

            // This fill runs first because it reports the monthly flags that the delay-days fill
            // needs.
            FillWalkbyDaysPerSaisonR(dataItemsSet_, category_, devCfgHasRadio_, out activeWbMonthly, out inactiveWbMonthly);
            // The day count is skipped if the item already exists.
            FillWalkbyDayCountR(dataItemsSet_, category_);
            FillWalkbySaisonsLeftR(dataItemsSet_, category_);
            FillWalkbyDelayDaysR(dataItemsSet_, category_, activeWbMonthly, inactiveWbMonthly);
            FillWalkbyStartHourR(dataItemsSet_, category_);
            FillWalkbyStopHourIR(dataItemsSet_, category_);
        }

        protected void FillWithWalkbyInfoIW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            if (null == dataItemsSet_)
                return;

            NameMapperBase nameMap = null;
            // A missing DevMemory or name mapper makes the method add nothing.
            if (null != DevMemory)
                nameMap = DevMemory.NameMapper;
            if (null == nameMap)
                return;

            ushort numWbItems = 0;

            // Example: NumWbDayCount 2 gives passes -1, 0 and 1; -1 and 0 share one id, so two
            // items are added.
            numWbItems = nameMap.NumWbDayCount;
            // Starts at -1 for the main value, then covers channels up to the count minus 1.
            for (int i = -1; i < numWbItems; i++)
            {
                FillWalkbyDayCountIW(dataItemsSet_, category_, i);
            }

            // Seasons left follow the same loop pattern, using their own count.
            numWbItems = nameMap.NumWbSaisonsLeft;
            for (int i = -1; i < numWbItems; i++)
            {
                FillWalkbySaisonsLeftIW(dataItemsSet_, category_, i);
            }
        }



        private void FillWalkbyDaysPerSaisonR(DataItemsSet dataItemsSet_, DataItemCategory category_, 
            bool devCfgHasRadio_, out bool activeWbMonthly_, out bool inactiveWbMonthly_)
        {
            // Both flags stay false when the RF configuration values are missing.
            activeWbMonthly_ = false;
            inactiveWbMonthly_ = false;

            int value = 0;
            bool valid = false;
            int valueRound = 0;
            bool validRound = false;

            MbusValue rfCfgActiveWakeUp = null;
            MbusValue rfConfig = GetRfConfig(out rfCfgActiveWakeUp);

            if (null != rfConfig)
            {
                value = (int)rfConfig.DataValue;
                // The monthly flag is taken from the raw value, whether it is valid or not.
                activeWbMonthly_ = DataItemRFConfiguration.DataItemRFConfigurationBase.IsWalkByMonthly(value);
            }

            if (null != rfCfgActiveWakeUp)
            {
                valueRound = (int)rfCfgActiveWakeUp.DataValue;
                inactiveWbMonthly_ = DataItemRFConfiguration.DataItemRFConfigurationBase.IsWalkByMonthly(valueRound);
            }

            // These are reset so the RF config read does not leak into the days-per-season values
            // when those are missing.
            value = 0;
            valueRound = 0;

            rfConfig = GetWalkbyDaysPerSaison(out rfCfgActiveWakeUp);
            if (null != rfConfig)
            {
                value = (int)rfConfig.DataValue;
                valid = rfConfig.Valid;
            }

            if (null != rfCfgActiveWakeUp)
            {
                valueRound = (int)rfCfgActiveWakeUp.DataValue;
                validRound = rfCfgActiveWakeUp.Valid;
            }

            // Same condition as in FillWithParameterizedRadioSettings: valid, non-zero and radio
            // configured.
            bool doFillWalkbySaisonLeft = (valid && (0 != value)) && devCfgHasRadio_;
            if (doFillWalkbySaisonLeft)
            {
                DataItemWalkbyDaysPerSaisonR diRfConfigActiveWakeUp =
                    new DataItemWalkbyDaysPerSaisonR(dataItemsSet_.ItemCollection, value, true, category_);

                if (null != rfCfgActiveWakeUp)
                {
                    diRfConfigActiveWakeUp.ItemValue2 = valueRound;
                    diRfConfigActiveWakeUp.Valid2 = validRound;
                }
                dataItemsSet_.Add(diRfConfigActiveWakeUp);
            }
        }

        private void FillWalkbyDayCountR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // This is skipped if another fill has already added the item, so no duplicate is
            // created.
            DataItemWalkbyDayCountBase diDayCount = dataItemsSet_.ItemCollection.Find(EDataItem.WalkbyDayCountR) as DataItemWalkbyDayCountBase;
            if (null != diDayCount)
                return; // already existing;

            int value;
            bool valid;
            int valueRound;
            bool validRound;

            // -1 reads the main day count, as in the IR variant.
            MbusValue val = CalcWalkbyDayCount(-1, out value, out valid, out valueRound, out validRound);
            // The item is added even when the values are missing, with 0 and invalid.
            diDayCount = new DataItemWalkbyDayCountR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != val)
            {
                diDayCount.ItemValue2 = valueRound;
                diDayCount.Valid2 = validRound;
            }

            dataItemsSet_.Add(diDayCount);
        }

        private bool FillWalkbyDayCountIW(DataItemsSet dataItemsSet_, DataItemCategory category_, int channelNum_)
        {
            int valueRound;
            bool validRound;
            int value;
            bool valid;

            // The values are read before the channel is checked, so an unsupported channel still
            // performs the read.
            MbusValue val = CalcWalkbyDayCount(channelNum_, out value, out valid, out valueRound, out validRound);

            DataItemWalkbyDayCountBase diDayCount = null;
            EDataItem wbDayCountId = EDataItem.Undefined;
            switch(channelNum_)
            {
                case -1: // main value
                case 0:
                    wbDayCountId = EDataItem.WalkbyDayCountIW;
                    break;
                case 1:
                    // Same id offsets as the seasons-left items: channel 1 adds 0x12000.
                    wbDayCountId = EDataItem.WalkbyDayCountIW + 0x12000;
                    break;
                case 2:
                    wbDayCountId = EDataItem.WalkbyDayCountIW + 0x13000;
                    break;
                case 3:
                    wbDayCountId = EDataItem.WalkbyDayCountIW + 0x14000;
                    break;
            }

            bool created = false;
            if (EDataItem.Undefined != wbDayCountId)
            {
                // An existing item for this id is kept, so the -1 and 0 passes create only one
                // item.
                diDayCount = dataItemsSet_.ItemCollection.Find(wbDayCountId) as DataItemWalkbyDayCountBase;
                if (null == diDayCount)
                {
                    diDayCount = DataItemWalkbyDayCountBase.CreateNewDataItem(wbDayCountId, 
                        dataItemsSet_.ItemCollection, value, valid, category_);
                    if (null == diDayCount)
                    {
                        _log.WarnFormat("Unable to create DataItem for Id={0}=0x{1:X}",
                            wbDayCountId.GetName(), (int)wbDayCountId);
                    }
                    else
                    {
                        if (null != val)
                        {
                            diDayCount.ItemValue2 = valueRound;
                            diDayCount.Valid2 = validRound;
                        }
                        dataItemsSet_.Add(diDayCount);
                        created = true;
                    }
                }
            }

            return created;
        }

        protected void FillWalkbyDayCountIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Protected, so a derived generator can add the IR day count; a second call finds the
            // item and adds nothing.
            DataItemWalkbyDayCountBase diDayCount = dataItemsSet_.ItemCollection.Find(EDataItem.WalkbyDayCountIR) as DataItemWalkbyDayCountBase;
            if (null != diDayCount)
                return; // already existing;

            int value;
            bool valid;
            int valueRound;
            bool validRound;

            // Reads the main value, as the R variant does.
            MbusValue val = CalcWalkbyDayCount(-1, out value, out valid, out valueRound, out validRound);
            diDayCount = new DataItemWalkbyDayCountIR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != val)
            {
                diDayCount.ItemValue2 = valueRound;
                diDayCount.Valid2 = validRound;
            }

            dataItemsSet_.Add(diDayCount);
        }

        private MbusValue CalcWalkbyDayCount(int channelNum_, out int activeVal_, out bool activeIsValid_, out int inactiveVal_, out bool inactiveIsValid_)
        {
            activeVal_ = 0;
            activeIsValid_ = false;
            inactiveVal_ = 0;
            inactiveIsValid_ = false;

            MbusValue valRound;
            // The round value is passed out; unlike the start hour, these values are not
            // converted.
            MbusValue val = GetWalkbyDayCount(channelNum_, out valRound);
            if (null != val)
            {
                activeVal_ = (int)val.DataValue;
                activeIsValid_ = val.Valid;
            }

            if (null != valRound)
            {
                inactiveVal_ = (int)valRound.DataValue;
                inactiveIsValid_ = valRound.Valid;
            }

            // Returning the round value tells callers whether to set the second pair.
            return valRound;
        }

        private void FillWalkbyStopHourIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            int value = 0;
            bool valid = false;
            int valueRound = 0;
            bool validRound = false;

            // The round value is declared inline in the out argument.
            MbusValue val = GetWalkbyStopHour(out MbusValue valRound);

            if (null != val)
            {
                value = (int)val.DataValue;
                // The raw value is converted by GuiStopTime, the stop-time counterpart of
                // GuiStartTime.
                value = StartStopTimeCalculator.GuiStopTime(value);
                valid = val.Valid;
            }

            if (null != valRound)
            {
                valueRound = (int)valRound.DataValue;
                valueRound = StartStopTimeCalculator.GuiStopTime(valueRound);
                validRound = valRound.Valid;
            }

            // The item is added even when both values are missing, with 0 and invalid.
            DataItemWalkbyStopHourIR diStopHourIR = new DataItemWalkbyStopHourIR(dataItemsSet_.ItemCollection, value, valid, category_);

            if (null != valRound)
            {
                diStopHourIR.ItemValue2 = valueRound;
                diStopHourIR.Valid2 = validRound;
            }

            dataItemsSet_.Add(diStopHourIR);
        }

        #endregion

    }

}
