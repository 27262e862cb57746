/*
 * Builds the complete read-out data set for a water device from named M-Bus values. Fill creates a
 * memory allocation if none exists and checks that the target set is a water set, then fills each
 * category in a fixed order and finishes with UpdateItems. Most fill helpers follow one pattern:
 * read a named value through GetValue, fall back to a default value and an invalid flag when it is
 * missing, then add a new data item to the set. Volume and flow values are divided by 1000 to
 * match the cubic-metre default unit. A few helpers first look for an existing item and leave it
 * unchanged if one is found.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Data;
using System;

namespace Taldetec.Plugins.Device.water.ReadConvertors
{
/// <summary>
/// Extends the identification generator with readings, maximum flow, leakage, statistics and
/// additional device information.
/// </summary>
internal class DataGeneratorWaterReadAll : DataGeneratorWaterReadIdent
{
    public DataGeneratorWaterReadAll(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_)
        : base(deviceMemory_, valuesMap_)
    {
    }
	
    #region data filling

    public override void Fill(DataItemsSet dataItems_)
    {
        // The allocation is created only when none exists, so repeated Fill calls reuse the first
        // one built from DevConfig.
        if (DevMemory.MemoryAllocation == null)
        {
            var allocation = DevMemory.CreateMemoryAllocation(DevConfig);
            SetMemoryAllocation(allocation);
        }

        // The cast gives null for any set that is not a DeviceDataItemsWater; in that case a
        // warning is logged and nothing is filled.
        var items = dataItems_ as DeviceDataItemsWater;

        if (items == null)
        {
            _log.WarnFormat("DataItemsSet '{0}' ist nicht für water-Geräte!", dataItems_.Name);
            return;
        }

        // Runs once, before any fill helper reads a value.
        this.MustReadDatas();

        FillWithDeviceIdentification(items, items.CategoryDeviceIdentification);
        FillWithDeviceInfo(items, items.CategoryDeviceInfo);
        FillUserIdR(items, items.CategorySecurityInfo);

        var fmt = GetFormatSpecifierCubicMeterOrLiter();
        FillWithMeterReadingsValues(items, DefaultMeasureUnit, items.CategoryConsumptionValuesAn, fmt);
        FillWithStatisticValues(DefaultMeasureUnit, items, items.CategoryStatisticValues, items.ItemCollection, fmt);

        // The radio flag goes to the R walk-by helper, and the IW walk-by items are added only for
        // devices with radio.
        FillWithWalkbyInfoR(items, items.CategoryWalkByInfo, DevConfig.HasRadio);

        if (DevConfig.HasRadio)
            this.FillWithWalkbyInfoIW(items, items.CategoryWalkByInfo);
        FillWithWirelessInfo(items, items.CategoryWirelessInfo);
        FillWithAdditionalInfo(items, items.CategoryAdditionalInfo);

        // Called only after every category has been filled.
        items.UpdateItems();
    }
	
	#region Hauptdaten
	
	#region Abschalttag
	
	/// <summary>
	/// Order matters here: FillWithLastCutoffDate returns the date item that
	/// FillConsumptionValueLastCutOffDayR needs, so the cut-off date must be filled before the
	/// consumption at that date.
	/// </summary>
	protected override void FillWithMeterReadingsValues(DataItemsSet dataItemsSet_, string defaultMeasureUnit_, DataItemCategory category_, OutputFormatSpecifier fmt_)
    {
        if (dataItemsSet_ == null)
        {
            return;
        }

        FillWaterMeterReadingR(dataItemsSet_, category_);
        FillWaterMeterReadingReverseR(dataItemsSet_, category_);

		this.FillActualCutOffDateR(dataItemsSet_, category_);

        DataItemDateTime lastCutoffDate = this.FillWithLastCutoffDate(dataItemsSet_, category_);
        this.FillConsumptionValueLastCutOffDayR(dataItemsSet_, defaultMeasureUnit_, category_, lastCutoffDate, fmt_);
        
		FillMaxFlowR(dataItemsSet_, category_);
        FillMaxFlowDateR(dataItemsSet_, category_);
        FillMaxFlowCounterR(dataItemsSet_, category_);

        FillLeakageR(dataItemsSet_, category_);
    }

    private void FillLeakageR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        this.FillLeakageDurationR(dataItemsSet_, category_);
        this.FillLeakageDateR(dataItemsSet_, category_);
    }

    private void FillLeakageDurationR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        // Returns early if a leakage duration item already exists, so calling Fill again keeps the
        // first item. When the value is invalid, the item stores 0.
        var item = dataItemsSet_.Find<DataItemLeakageDurationR>(EDataItem.LeakageDurationR, false);

        if (item != null)
            return;

        int iValue;
        bool bValid = this.GetLeakageDurationValue(out iValue);

        item = new DataItemLeakageDurationR(dataItemsSet_, bValid ? iValue : 0, bValid, category_);
        dataItemsSet_.Add(item);
    }

    private void FillLeakageDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        var item = dataItemsSet_.Find(EDataItem.LeakageDateR) as DataItemLeakageDateR;

        if (item != null)
            return;

        // A null date is replaced by an empty date, but the item is still created with the valid
        // flag set to true.
        var newValue = this.GetLeakageDateValue();
        if (newValue == null)
        {
            newValue = TaldetecDateTime.GetEmpty();
        }

        item = new DataItemLeakageDateR(dataItemsSet_.ItemCollection, newValue, true, category_);
        dataItemsSet_.Add(item);
    }
	
	#endregion Abschalttag
	
	#region MaxFlow
	
    private MbusValue GetMaxFlowDuration()
    {
        MbusValue val = base.GetValue("R_ud32MaxFlowDuration");
        return val;
    }
	
    /// <summary>
    /// The counter item takes its number from the R_ud32MaxFlowDuration value. When that value is
    /// missing, the item stores -1 and is marked invalid.
    /// </summary>
    private void FillMaxFlowCounterR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        bool bValid = false;
        int nValue = -1;

        MbusValue val = this.GetMaxFlowDuration();
        if (val != null)
        {
            bValid = val.Valid;
            nValue = (int)val.DataValue;
        }

        var item = new DataItemMaxFlowCounterR(dataItemsSet_, nValue, bValid, category_);

        dataItemsSet_.Add(item);
    }

	private MbusValue GetMaxFlowDate()
	{
		MbusValue val = base.GetValue("R_ui16MaxFlowDate");
		return val;
	}
	
    private void FillMaxFlowDateR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        bool bValid = false;
        TaldetecDateTime value = TaldetecDateOnly.GetEmpty();

        MbusValue val = this.GetMaxFlowDate();
        // Only date-time M-Bus values pass this cast. A null value or any other type leaves the
        // empty date-only value and marks the item invalid.
        var valDatetime = val as Taldetec.Api.Mbus.ValuesDateTime.MbusValueDateTimeBase;
        if (valDatetime != null)
        {
            value = valDatetime.ValueDateTime;
            bValid = valDatetime.Valid;
        }
        var item = new DataItemMaxFlowDateR(dataItemsSet_.ItemCollection, value, bValid, category_);

        dataItemsSet_.Add(item);
    }

	private MbusValue GetMaxFlow()
	{
		MbusValue val = base.GetValue("R_ud32MaxFlow");
		return val;
	}
	
    private void FillMaxFlowR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        double dValue = 0;
        bool bValid = false;

        MbusValue val = this.GetMaxFlow();
        if (val != null)
        {
            dValue = (int)val.DataValue;
            bValid = val.Valid;
        }
        // The raw value is divided by 1000. For example, a raw value of 2500 becomes 2.5. When the
        // value is missing, the item stores 0 and is marked invalid.
        var item = new DataItemMaxFlowR(dataItemsSet_.ItemCollection, dValue / 1000, bValid, category_);

        dataItemsSet_.Add(item);
    }
	#endregion MaxFlow

    #region Details

    private MbusValue GetMeterReadingReverse()
    {
        MbusValue val = base.GetValue("R_ud32CurrentVolumeRev");
        return val;
    }
    /// <summary>
    /// Fills the reverse-flow volume from R_ud32CurrentVolumeRev with the same scaling as the
    /// forward reading. When the value is missing, -1 becomes -0.001 and the item is marked
    /// invalid.
    /// </summary>
    private void FillWaterMeterReadingReverseR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        bool bValid = false;
        double dValue = -1;

        MbusValue val = this.GetMeterReadingReverse();
        if (val != null)
        {
            bValid = val.Valid;
            dValue = (int)val.DataValue;
        }

        var item = new DataItemWaterMeterReadingReverseR(dataItemsSet_, dValue / 1000, bValid, category_);

        dataItemsSet_.Add(item);
    }


    private MbusValue GetMeterReading()
    {
        MbusValue val = base.GetValue("R_ud32CurrentVolumeRoll");
        return val;
    }
    private void FillWaterMeterReadingR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        bool bValid = false;
        double dValue = -1;

        MbusValue val = this.GetMeterReading();
        if (val != null)
        {
            bValid = val.Valid;
            dValue = (int)val.DataValue;
        }

        // A raw value of 123456 becomes 123.456. The trailing constants are passed to the item
        // unchanged.
        var item = new DataItemWaterMeterReadingR(dataItemsSet_, dValue / 1000, bValid, category_, 3, 99999999u);

        dataItemsSet_.Add(item);
    }

    #endregion Details

    #endregion Hauptdaten

    #region Zusatzinformationen

    /// <summary>
    /// Adds the additional-information items in a fixed order. The article number helper adds two
    /// items from the same value.
    /// </summary>
    private void FillWithAdditionalInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        if (dataItemsSet_ == null)
        {
            return;
        }

        FillIrDACommunicationCreditR(dataItemsSet_, category_);
        FillCustomerLocationR(dataItemsSet_, category_);
        FillDeviceStateR(dataItemsSet_, category_);
        FillErrorDateR(dataItemsSet_, category_);
        FillErrorCodeR(dataItemsSet_, category_);
        this.FillLeakage(dataItemsSet_, category_);
        this.FillInstallationDateIR(dataItemsSet_, category_);
        
		this.FillWaterArticleNumber(dataItemsSet_, category_);
        this.FillOldArticleNumberIR(dataItemsSet_, category_);
        
		this.FillDisplayLoop(dataItemsSet_, category_);
    }

    #region LeakageDetection

    /// <summary>
    /// Returns early if a leakage detection item already exists. Otherwise the value comes from
    /// GetLeakageThreshold, and the item stores -1 and is marked invalid when that value is
    /// missing.
    /// </summary>
    protected void FillLeakage(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        var item = dataItemsSet_.Find<DataItemLeakageDetectionW>(EDataItem.LeakageDetectionW, false);

        if (item != null)
            return;

        bool bValid = false;
        int nValue = -1;

        var val = this.GetLeakageThreshold();
        if (val != null)
        {
            nValue = (int)val.DataValue;
            bValid = val.Valid;
        }

        item = new DataItemLeakageDetectionW(dataItemsSet_.ItemCollection, nValue, bValid, category_);

        dataItemsSet_.Add(item);
    }
	
	#endregion LeakageDetection
	
	#region Anlagenummer

	protected void FillDisplayLoop(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        // Unlike the other helpers, this one starts with the valid flag set. When the display loop
        // value is missing, the item gets an 11-byte array of zeros and stays marked valid.
        bool bValid = true;
        byte[] bValue = new byte[11];

        MbusValue val = this.GetDisplayLoop();
        if (val != null)
        {
            bValue = (byte[])val.DataValue;
            bValid = val.Valid;
        }

        var item = new DataItemWaterDisplayLoopW(dataItemsSet_.ItemCollection, bValue, bValid, category_);

        dataItemsSet_.Add(item);
    }

	private void FillWaterArticleNumber(DataItemsSet dataItemsSet_, DataItemCategory category_)
	{
		// One value feeds both the parameter set ident item and the article number item. When the
		// value is missing, both items get null bytes and are marked invalid.
		byte[] bValue= null;
		bool bValid = false;

        MbusValue val = this.GetArticleNumber();
        if (val != null)
        {
            bValue = (byte[])val.DataValue;
            bValid = val.Valid;
        }
		DataItemParameterSetIdentIR parmSetIdentIR = new DataItemParameterSetIdentIR(dataItemsSet_.ItemCollection, bValue, bValid, category_);
		dataItemsSet_.Add(parmSetIdentIR);

		DataItemWaterArticleNumberR itemAnr = new DataItemWaterArticleNumberR(dataItemsSet_.ItemCollection, bValue, bValid, category_);
		dataItemsSet_.Add(itemAnr);
	}

	#endregion Anlagenummer

	#region Fehlercode

	private void FillErrorCodeR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        int nValue = 0;
        // Reads R_xErrorCode and R_xActErrorCode together. The return value gives the validity,
        // and nValue holds the combined code.
        bool bValid = base.GetCombinedErrorCode(out nValue, "R_xErrorCode", "R_xActErrorCode");

        var item = DataItemWaterErrorCodeR.Create(dataItemsSet_.ItemCollection, nValue, bValid, category_);

        dataItemsSet_.Add(item);
    }

    #endregion Fehlercode

    #region DeviceInfo

    private void FillWithDeviceInfo(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        if (dataItemsSet_ == null)
        {
            return;
        }

        FillWithRemainingBatteryPeriod(dataItemsSet_, category_);
        // The true flag is passed through unchanged to the shared device date helper.
        FillDiWithDeviceCurrentDate(dataItemsSet_, category_, true);
        FillVolumeFlowR(dataItemsSet_, category_);
    }

    private MbusValue GetCurrentFlow()
    {
        return GetValue("R_ud32Flow");
    }

    private void FillVolumeFlowR(DataItemsSet dataItemsSet_, DataItemCategory category_)
    {
        var val = this.GetCurrentFlow();
        // Unlike the other fill helpers, this one adds no item at all when the flow value is
        // missing. A present raw value is divided by 1000.
        if (val != null)
        {
            var nValue = (int)val.DataValue;
            bool bValid = val.Valid;

            var item = new DataItemVolumeFlowR(dataItemsSet_.ItemCollection, nValue / 1000d, bValid, category_);

            dataItemsSet_.Add(item);
        }
    }

    #endregion DeviceInfo

    #endregion Zusatzinformationen

	#region general methods

	private MbusValue GetDisplayLoop()
	{
		MbusValue val = base.GetValue("R_au8_LCD_fsm_displayloop_timeouts");
		return val;
	}
	
    /// <summary>
    /// Month must be 1 or greater, otherwise an ArgumentOutOfRangeException is thrown. The name is
    /// built from month+1 and month, so month 3 gives R_si16MonthValueDifferenceWater4to3.
    /// channelNum_ and eMedium_ do not affect the result.
    /// </summary>
    public override string GetMonthStatisticVarName(int month_, int channelNum_ = 0,
        EMedium eMedium_ = EMedium.DontCare)
    {
        if (month_ <= 0)
        {
            var msg = string.Format("Month value {0} is invalid", month_);
            throw new ArgumentOutOfRangeException("month_", msg);
        }

        var resultString = string.Format("R_si16MonthValueDifferenceWater{0}to{1}", month_ + 1, month_);
        return resultString;
    }

    #region volume unit conversion

    private static OutputFormatSpecifier GetFormatSpecifierCubicMeterOrLiter()
    {
        // Because the constant is true, the cubic-metre format is always returned and the litre
        // branch is never taken.
        const bool VolumeUnitIsCubicMeter = true;

        if (VolumeUnitIsCubicMeter)
            return GetFormatSpecifierCubicMeter();
        else
            return GetFormatSpecifierLiter();
    }

    private static OutputFormatSpecifier GetFormatSpecifierCubicMeter()
    {
        var fmt = new OutputFormatSpecifier();

        // Divides by 1000 and shows 3 decimals, so a raw value of 12345 is shown as 12.345 m³.
        fmt.Divider = 1000;
        fmt.DecimalPlaces = 3;
        fmt.MeasureUnit = DefaultMeasureUnit;
        return fmt;
    }

    private static OutputFormatSpecifier GetFormatSpecifierLiter()
    {
        var fmt = new OutputFormatSpecifier();

        // Divides by 1 and shows one decimal, so a raw value of 12345 is shown as 12345.0 l.
        fmt.Divider = 1;
        fmt.DecimalPlaces = 1;
        fmt.MeasureUnit = "l";
        return fmt;
    }

    #endregion volume unit conversion
	
	protected override void FillWithStatisticValues(string measureUnitIn_, IDataCollection dataItemsSet_, DataItemCategory category_, DataItemCollection itemCollection_,
        OutputFormatSpecifier fmtSpecifier_)
    {
        // A supplied format specifier takes priority. The plain measure unit is used only when the
        // specifier is null.
        if (fmtSpecifier_ != null)
            StatisticalValuesFiller.SetFormatSpecifier(fmtSpecifier_);
        else
            StatisticalValuesFiller.SetMeasureUnit(measureUnitIn_);

        StatisticalValuesFiller.Fill(dataItemsSet_, category_, itemCollection_);
    }
	
	#endregion general methods

    #region data

    /// <summary>
    /// Used by the meter reading and statistic fill calls and by the cubic-metre format specifier.
    /// </summary>
    private const string DefaultMeasureUnit = "m³";

    #endregion data

    /// <summary>
    /// A single static logger shared by all instances. Fill uses it to warn when a set is not a
    /// water set.
    /// </summary>
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorWaterReadAll));
	
    #endregion data filling
}
}
