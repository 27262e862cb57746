/*
 * Builds the statistic data items of one collection: the date of the last month end, the value at
 * the last month end, and a row of month values. Fill runs the steps in a fixed order. The date is
 * read first because the month-end value's validity depends on it, and the date calculator is
 * built from that date. The month values are then collected from the generator, adjusted by the
 * subclass, and turned into items by reflection. Index 0 always holds the month-end value, and
 * indexes above 0 inherit validity and missing settings from it.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesRam;

namespace Taldetec.Plugins.Device.Data.DataGeneratorHelpers
{
    using Exception = System.Exception;
    public abstract class StatisticalValuesFillerBase
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(StatisticalValuesFillerBase));

        /// <summary>
        /// 16 equals NumberDataItemMonthValues + 1: index 0 for the last month-end value plus 15
        /// earlier months.
        /// </summary>
        private int _numberStatisticValues = 16;
        protected const int NumberDataItemMonthValues = 15;

        protected IDataGeneratorStatistics Generator { get; private set; }
        /// <summary>
        /// Never null after construction, because SetFormatSpecifier replaces null with a default
        /// instance.
        /// </summary>
        public OutputFormatSpecifier FmtSpecifier { get; protected set; }

        private string _measureUnitIn;
        /// <summary>
        /// A unit in the format specifier takes precedence over the one set by a subclass. With
        /// neither, the result is an empty string, never null.
        /// </summary>
        public string MeasureUnitIn {
            get
            {
                string measUnit = string.Empty;
                if (FmtSpecifier.HasMeasureUnit)
                {
                    measUnit = FmtSpecifier.MeasureUnit;
                }
                else if (_measureUnitIn != null)
                {
                    measUnit = _measureUnitIn;
                }
                return measUnit;
            }
            protected set => _measureUnitIn = value;
        }

        public int NumberStatisticValues
        {
            get { return _numberStatisticValues; }
            set
            {
                // Out-of-range input is not clamped to the nearest bound; it resets to the
                // maximum. Example: 20 and -1 both give 16, while 0 stays 0.
                if (value < 0 || value > NumberDataItemMonthValues + 1)
                {
                    _numberStatisticValues = NumberDataItemMonthValues + 1;
                }
                else
                {
                    _numberStatisticValues = value;
                }
            }
        }

        protected StatisticCalculator DateCalc { get; private set; }
        protected DataItemCategory Category { get; private set; }
        protected IDataCollection DataItemsSet { get; private set; }

        protected Taldetec.Api.Data.DataItems.DataItemsChannel ChannelItems => DataItemsSet as Taldetec.Api.Data.DataItems.DataItemsChannel;

        protected bool IsChannel => ChannelItems != null;
        /// <summary>
        /// -1 when the collection is not a channel collection; ChannelMedium then maps to
        /// EMedium.All.
        /// </summary>
        protected int ChannelNum => ChannelItems?.Channel ?? -1;

        protected int ChannelMediumValue => ChannelItems?.Medium.ToInt32() ?? -1;
        /// <summary>
        /// Any medium value that is not -1 is converted to the enum; -1 keeps EMedium.All.
        /// </summary>
        protected EMedium ChannelMedium
        {
            get
            {
                var cmValue = ChannelMediumValue;
                var medium = EMedium.All;
                if (cmValue != -1)
                {
                    cmValue.GetEnumValue(out medium);
                }
                return medium;
            }
        }
        protected DataItemCollection ItemCollection { get; private set; }
        protected List<Type> OutputMonthValueTypes { get; private set; }
        protected TaldetecDateTime DateOfLastMonthEnd { get; private set; }
        protected MbusValueIntOverflow ValueAtLastMonthEnd { get; private set; }
        protected MbusValuesList ValuesMonthList { get; private set; }

        /// <summary>
        /// The count goes through the NumberStatisticValues setter, so a value outside 0..16
        /// becomes 16. The type list is sized from the clamped count.
        /// </summary>
        protected StatisticalValuesFillerBase(IDataGeneratorStatistics dataGenerator_, int numberStatisticsValues_)
        {
            Generator = dataGenerator_;
            NumberStatisticValues = numberStatisticsValues_;        // zu ermittelnde und zu erzeugende Monatswerte
            FmtSpecifier = new OutputFormatSpecifier();

            Category = null;
            DataItemsSet = null;
            ItemCollection = null;

            OutputMonthValueTypes = new List<Type>(NumberStatisticValues);
            DateOfLastMonthEnd = TaldetecDateOnly.GetEmpty();
            ValueAtLastMonthEnd = null;
            ValuesMonthList = new MbusValuesList();
        }

        public void SetFormatSpecifier(OutputFormatSpecifier fmtSpecifier_)
        {
            if (fmtSpecifier_ == null)
            {
                FmtSpecifier = new OutputFormatSpecifier();
            }
            else
            {
                FmtSpecifier = fmtSpecifier_;
            }
        }

        /// <summary>
        /// Writes into the current format specifier. A non-empty unit therefore overrides the unit
        /// a subclass set through MeasureUnitIn.
        /// </summary>
        public void SetMeasureUnit(string measureUnit_)
        {
            if (string.IsNullOrEmpty(measureUnit_))
            {
                FmtSpecifier.MeasureUnit = string.Empty;
            }
            else
            {
                FmtSpecifier.MeasureUnit = measureUnit_;
            }
        }

        /// <summary>
        /// A null collection returns at once and leaves all earlier state as it was. The steps must
        /// keep this order: the value check reads the date, the calculator reads the date, and the
        /// month items read both plus the calculator.
        /// </summary>
        public void Fill(IDataCollection dataItemsSet_, DataItemCategory category_, DataItemCollection itemCollection_)
        {
            if (dataItemsSet_ == null)
            {
                return;
            }

            DataItemsSet = dataItemsSet_;
            Category = category_;
            ItemCollection = itemCollection_;

            HandleDateOfLastMonthEnd();
            HandleValueAtLastMonthEnd();
            CreateStatisticDateCalculator();
            PrepareAndHandleStatisticalMonthValues();
        }

        /// <summary>
        /// Determines and sets date of last month's end.
        /// </summary>
        protected void HandleDateOfLastMonthEnd()
        {
            DateOfLastMonthEnd = TaldetecDateOnly.GetEmpty();
            // The generator result is cast, so a value of another type is treated like a missing
            // one: the date stays empty and is marked invalid.
            var mbusValueDateOfLastMonthEnd = (Generator.GetDateOfLastMonthEnd(ChannelNum, ChannelMedium)) as MbusValueDateTimeBase;
            bool hasValidValue = false;
            if (mbusValueDateOfLastMonthEnd!= null)
            {
                DateOfLastMonthEnd = new TaldetecDateOnly(mbusValueDateOfLastMonthEnd.ValueDateTime);
                hasValidValue = mbusValueDateOfLastMonthEnd.Valid;
            }

            // The date item is added even when no date was found, so the collection always gets
            // one, holding the empty date and a false valid flag.
            var itemDateOfLastMonthEnd = new DataItemDateOfLastMonthEndR(ItemCollection, DateOfLastMonthEnd, hasValidValue, Category);
            DataItemsSet.Add(itemDateOfLastMonthEnd);
        }

        protected bool IsDateOfLastMonthEndUndefined()
        {
            bool result = (DateOfLastMonthEnd == null || DateOfLastMonthEnd.IsEmpty);
            return result;
        }

        /// <summary>
        /// Also true when the date is undefined. A defined date must be valid and have an Undefined
        /// interval setting.
        /// </summary>
        protected bool IsDateOfLastMonthEndValid()
        {
            // bei fehlendem Wert auch true
            bool result = IsDateOfLastMonthEndUndefined() || (DateOfLastMonthEnd.Valid && (DateOfLastMonthEnd.DateIntervals == TaldetecDateTime.EDateIntervals.Undefined));
            return result;
        }

        /// <summary>
        /// Completes the generator's month-end value: it fills in unit, decimal places and maximum,
        /// and recomputes the valid flag. The settings are written onto the returned object through
        /// its setters. If nothing of that type is returned, ValueAtLastMonthEnd becomes null.
        /// </summary>
        protected void HandleValueAtLastMonthEnd()
        {
            bool validFlag = false;
            bool undefinedFlag = true;
            string measUnit = MeasureUnitIn;
            int decimalPlacesDefault = FmtSpecifier.DecimalPlaces;
            uint maxValue = Generator.GetMaxStatisticsValue();

            var mbusValueLastMonthEnd = Generator.GetLastMonthConsumption(ChannelNum, ChannelMedium) as MbusValueIntOverflow;

            if (mbusValueLastMonthEnd != null)
            {
                    validFlag = mbusValueLastMonthEnd.Valid ;
                    if (validFlag)
                    {
                        // A valid value still turns invalid when the month-end date is defined but
                        // not valid. A missing date keeps it valid.
                        validFlag = IsDateOfLastMonthEndValid();
                    }

                    undefinedFlag = mbusValueLastMonthEnd.Undefined;

                    if (!string.IsNullOrEmpty(mbusValueLastMonthEnd.MeasureUnit))
                    {
                        measUnit = mbusValueLastMonthEnd.MeasureUnit;
                    }
                    else
                    {
                        measUnit = MeasureUnitIn;
                    }

                    // The format's decimal places override the value's own count only when they
                    // are 0 or more.
                    decimalPlacesDefault = FmtSpecifier.GetDecimalPlaces(mbusValueLastMonthEnd);

                    // A zero maximum on the value means none is set, and the generator's
                    // statistics maximum is used instead.
                    if (mbusValueLastMonthEnd.MaxValue != 0)
                    {
                        maxValue = mbusValueLastMonthEnd.MaxValue;
                    }
                    else
                    {
                        maxValue = Generator.GetMaxStatisticsValue();
                    }

                mbusValueLastMonthEnd.SetMaxValue(maxValue);
                mbusValueLastMonthEnd.SetMeasureUnit(measUnit);
                mbusValueLastMonthEnd.SetDecimalPlaces(decimalPlacesDefault);
                mbusValueLastMonthEnd.SetUndefined(undefinedFlag);
                mbusValueLastMonthEnd.SetValid(validFlag);
            }
            ValueAtLastMonthEnd = mbusValueLastMonthEnd;
        }

        protected bool IsValueAtLastMonthEndUndefined()
        {
            bool result = (ValueAtLastMonthEnd == null || ValueAtLastMonthEnd.Undefined);
            return result;
        }

        protected bool IsValueAtLastMonthEndValid()
        {
            bool result = (ValueAtLastMonthEnd != null && ValueAtLastMonthEnd.Valid);
            return result;
        }

        /// <summary>
        /// Erstellt Datumsberechnung historischer Datenwerte im Abstand von n Monaten.
        /// </summary>
        private void CreateStatisticDateCalculator()
        {
            var newestDate = GetStatisticNewestDate();
            DateCalc = new StatisticCalculator(newestDate);
        }

        /// <summary>
        /// IsDateOfLastMonthEndValid is true for an undefined date, so the explicit undefined check
        /// is needed. Without it, an empty date would be used instead of today.
        /// </summary>
        private DateTime GetStatisticNewestDate()
        {
            DateTime newestDate = DateTime.Today;
            if (!IsDateOfLastMonthEndUndefined() && IsDateOfLastMonthEndValid())
            {
                newestDate = DateOfLastMonthEnd.ValueDateTime.DateTime.Date;
            }
            return newestDate;
        }

        /// <summary>
        /// Erstellt Monatstatistikwerte
        /// </summary>
        private void PrepareAndHandleStatisticalMonthValues()
        {
            // Both lists are cleared so that a repeated Fill builds the types and values again
            // rather than appending to the previous run.
            OutputMonthValueTypes.Clear();
            ValuesMonthList.Clear();

            CreateMonthValueTypes(OutputMonthValueTypes);
            HandleStatisticalMonthValues();
        }

        /// <summary>
        /// Erstelle die Liste der Monatswerte - Feststellung der DataItem-Klasse für die DataItemMonthValue-Objekte.
        /// </summary>
        /// <remarks>Diese Methode kann in abgeleiteten Klassen überschrieben bzw. spezialisiert werden.</remarks>
        /// <param name="monthValTypes_">Liste der Datentypen der Monatswerte.</param>
        /// <param name="numValues_">Anzahl der Monatswerte (Defaultwert: 0)</param>
        /// <returns>Anzahl der anzufordernden Monatswerte.</returns>
        protected virtual int CreateMonthValueTypes(List<Type> monthValTypes_, int numValues_ = 0)
        {
            if (monthValTypes_ == null)
            {
                throw new ArgumentNullException(nameof(monthValTypes_));
            }

            // Example with the default arguments: NumberStatisticValues 16 and an empty list give
            // 16. The consumption type takes index 0 and the count drops to 15, so 15 numbered
            // types follow for 16 entries in total, and 15 is returned.
            int numValues = numValues_;

            if (numValues <= 0)
            {
                numValues = NumberStatisticValues;
                numValues -= monthValTypes_.Count;
            }
            else if (numValues > NumberDataItemMonthValues+1)
            {
                // A positive count up to 16 is used as given. A larger one is capped at 16 minus
                // the types already present.
                numValues = NumberDataItemMonthValues+1;
                numValues -= monthValTypes_.Count;
            }

            if (monthValTypes_.Count == 0)
            {
                monthValTypes_.Add(typeof (DataItemLastMonthConsumptionR));
                --numValues;
            }

            // Numbering starts at 1 whatever the list already holds, so the class name number does
            // not have to match the list index when a subclass pre-filled entries.
            for (int i = 1; i <= numValues; ++i)
            {
                Type itemType = null;
                string itemClassName = $"Taldetec.Plugins.Device.Data.DataItemMonthValue{i}R";
                try
                {
                    // Type.GetType returns null when no such type is found, and null is stored.
                    // That index then produces no item, but the positions of the later indexes
                    // stay the same.
                    itemType = Type.GetType(itemClassName);
                }
                catch (Exception e)
                {
                    var info = $"Kein Typ für '{itemClassName}' bestimmbar";
                    _log.Info(info, e);
                }
                monthValTypes_.Add(itemType);
            }
            return numValues;
        }

        /// <summary>
        /// Erstelle aus 'ValuesMonthList' anhand von 'OutputMonthValueTypes' Datenwerte für DataItemMonthValue<>.
        /// </summary>
        /// <remarks>'OutputMonthValueTypes' muss vorher berechnet werden.</remarks>
        /// <remarks>Diese Methode kann in abgeleiteten Klassen überschrieben bzw. spezialisiert werden.</remarks>
        protected virtual void HandleStatisticalMonthValues()
        {
            HandleStatisticalMonthValues(false);
        }

        /// <summary>
        /// Erstelle aus 'ValuesMonthList' anhand von 'OutputMonthValueTypes' Datenwerte für DataItemMonthValue<>.
        /// </summary>
        /// <remarks>'OutputMonthValueTypes' muss vorher berechnet werden.</remarks>
        /// <remarks>Diese Methode kann in abgeleiteten Klassen überschrieben bzw. spezialisiert werden.</remarks>
        /// <param name="reverseOrder_">Sollen die Itemobjekte in umgekehrter Reihenfolge (true) an das übergebene DataItemsSet_ angehängt werden?</param>
        protected void HandleStatisticalMonthValues(bool reverseOrder_)
        {
            if (OutputMonthValueTypes == null)
            {
                throw new ArgumentNullException();
            }
            // The number of types decides how many month values are fetched and filled, so the
            // type list must already be built.
            int monthCount = OutputMonthValueTypes.Count;

            AddValuesToMonthList(monthCount);
            PrepareAndFillMonthValues(monthCount, reverseOrder_);
        }

        /// <summary>
        /// Holt den nach Monatsnummer geordneten Monatswert aus der Monatswertliste.
        /// </summary>
        /// <param name="monthIdx_">Index des anzufordenden Monats.</param>
        /// <returns>Monatswert Mbus-Datenpunkt</returns>
        protected virtual MbusValue GetMonthValue(int monthIdx_)
        {
            // An index outside the list gives null, which PrepareMonthValue turns into an
            // undefined, invalid value of -1.
            if (monthIdx_ < 0 || monthIdx_ >= ValuesMonthList.Count)
            {
                return null;
            }
            var mbusValue = ValuesMonthList[monthIdx_];
            return mbusValue;
        }

        /// <summary>
        /// Erstelle und fülle Monatswerte (Items).
        /// </summary>
        /// <remarks>Diese Methode kann in abgeleiteten Klassen überschrieben bzw. spezialisiert werden.</remarks>
        /// <param name="monthCount_">Anzahl der Monatswerte, welche erstellt werden sollen.</param>
        /// <param name="reverseOrder_">Sollen die Itemobjekte in umgekehrter Reihenfolge (true) an das übergebene DataItemsSet_ angehängt werden?</param>
        /// <returns>Anzahl der anzufordernden Monatswerte.</returns>
        protected virtual int PrepareAndFillMonthValues(int monthCount_, bool reverseOrder_ = false)
        {
            string measUnit = GetMeasureUnitForMonthItems();
            bool validFlag, undefinedFlag;
            uint maxValue;
            double monthValue;
            int decPlaces;
            int numAddedValues = 0;

            // The loop returns how many items were actually added. Indexes whose type is null
            // produce no item and are not counted.
            for (int mnth = 0; mnth < monthCount_; ++mnth)
            {
                int monthIdx = mnth;

                if (reverseOrder_)
                {
                    // Example: with monthCount_ 16, step 0 handles index 15 and step 15 handles
                    // index 0, so items are appended from the oldest month to the newest.
                    monthIdx = monthCount_ - 1 -mnth;
                }

                MbusValue mbusValue;
                if (monthIdx == 0)
                {
                    mbusValue = ValuesMonthList[0]; //  Besonderheit aktueller Monat wird mit dem Monatsendewert des letzten Monats gefüllt
                }
                else
                {
                    mbusValue = GetMonthValue(monthIdx);
                }
                // measUnit is passed by ref across iterations. Once it is non-empty, either at the
                // start or from the first value carrying a unit, later values cannot change it.
                PrepareMonthValue(mbusValue, ref measUnit, out monthValue, out validFlag, out undefinedFlag, out decPlaces, out maxValue);
                var monthValueItem = CreateDataItemMonthValue(monthIdx, monthValue, measUnit, validFlag, undefinedFlag, decPlaces, maxValue);

                if (monthValueItem != null)
                {
                    DataItemsSet.Add(monthValueItem);
                    numAddedValues += 1;
                }
            }
            return numAddedValues;
        }

        /// <summary>
        /// Defaults describe a missing value: -1, invalid, undefined, the format's decimal places
        /// (possibly -1) and the generator maximum. A non-null value replaces them.
        /// </summary>
        protected virtual void PrepareMonthValue(MbusValue mbusValue_, ref string measureUnit_, out double monthValue_, out bool isValid_, out bool isUndefined_, out int decimalPlaces_, out uint maxValue_)
        {
            monthValue_ = -1;
            isValid_ = false;
            isUndefined_ = true;
            decimalPlaces_ = FmtSpecifier.DecimalPlaces;
            maxValue_ = Generator.GetMaxStatisticsValue();

            if (mbusValue_ != null)
            {
                monthValue_ = mbusValue_.NumericValue;
                // The divider is applied here. Example: NumericValue 12345 with Divider 100 gives
                // 123.45.
                monthValue_ = FmtSpecifier.ApplyDivider(monthValue_);
                isValid_ = mbusValue_.Valid;
                isUndefined_ = mbusValue_.Undefined;
                decimalPlaces_ = FmtSpecifier.GetDecimalPlaces(mbusValue_);
                var mbusValueIntOverflow = mbusValue_ as MbusValueIntOverflow;
                // Only an overflow-capable value with a non-zero maximum replaces the generator
                // maximum.
                if (mbusValueIntOverflow != null && mbusValueIntOverflow.MaxValue != 0)
                {
                    maxValue_ = mbusValueIntOverflow.MaxValue;
                }
       
                if (string.IsNullOrEmpty(measureUnit_))
                {
                    measureUnit_ = mbusValue_.MeasureUnit;
                }
            }
        }


        protected DataItemValueBase CreateDataItemMonthValue(int monthValueIdx_, double monthValue_, string measureUnit_, bool isValid_, bool isUndefined_, int decimalPlaces_, uint maxValue_)
        {
            // The index must address an entry in OutputMonthValueTypes, so a list longer than the
            // type list cannot be filled beyond it.
            if (monthValueIdx_ < 0 || monthValueIdx_ >= OutputMonthValueTypes.Count)
            {
                var info = $"Index value {monthValueIdx_} is outside allowed range {0}..{OutputMonthValueTypes.Count-1}";
                throw new ArgumentOutOfRangeException(nameof(monthValueIdx_), info);
            }

            DataItemValueBase itemObject = null;

            var itemClassType = OutputMonthValueTypes[monthValueIdx_];

            if (itemClassType != null)
            {
                // Index 0 is the month-end value itself and keeps its own flags. Every older month
                // depends on it as the reference.
                if (monthValueIdx_ > 0)
                {
                    // A month stays valid only if the date is defined and valid, the reference
                    // value is defined, and the reference value is valid. Failing any one of these
                    // clears the flag.
                    if (!(!IsDateOfLastMonthEndUndefined() && IsDateOfLastMonthEndValid() && !IsValueAtLastMonthEndUndefined()) || !IsValueAtLastMonthEndValid())
                    {
                        isValid_ = false; // ungültig weil ValueAtLastMonthEnd undefined oder ungultig
                    }

                    // A missing date or a missing reference value also marks the month undefined,
                    // whatever its own flag said.
                    if (IsDateOfLastMonthEndUndefined() || IsValueAtLastMonthEndUndefined())
                    {
                        isUndefined_ = true;
                    }

                    // Empty units, 0 decimal places and a 0 maximum count as unset and are taken
                    // from the reference value.
                    if (ValueAtLastMonthEnd != null)
                    {
                        if (string.IsNullOrEmpty(measureUnit_))
                        {
                            measureUnit_ = ValueAtLastMonthEnd.MeasureUnit;
                        }
                        if (decimalPlaces_ == 0)
                        {
                            decimalPlaces_ = ValueAtLastMonthEnd.DecimalPlaces;
                        }
                        if (maxValue_ == 0)
                        {
                            maxValue_ = ValueAtLastMonthEnd.MaxValue;
                        }
                    }
                }

                // The index becomes the number of months back from the newest date, so index 3
                // gets the date three steps before it. The byte cast fits the range up to 16.
                var statisticDate = DateCalc.GetPrevious((byte)monthValueIdx_);
                // The target type needs a constructor taking exactly (collection, double value,
                // valid, decimal places, max value, date, category). The binding flags let
                // non-public constructors match too. The cast yields null for a type that is not a
                // DataItemValueBase.
                itemObject = Activator.CreateInstance(itemClassType, System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null,
                    new object[] { ItemCollection, monthValue_, isValid_, decimalPlaces_, maxValue_, statisticDate, Category },
                    null, null) as DataItemValueBase;
            }

            if (itemObject != null)
            {
                string measUnit = measureUnit_;
                // The unit falls back again after construction, so an item never ends up with an
                // empty unit while one is known elsewhere.
                if (string.IsNullOrEmpty(measUnit))
                {
                    measUnit = GetMeasureUnitForMonthItems();
                }
                itemObject.MeasureUnit = measUnit;
                itemObject.Undefined = isUndefined_;
            }
            return itemObject;
        }

        /// <summary>
        /// Gibt den absoluten Wert der angegebenen Vorgängermonatsnummer zurück (-1: Vorjahresmonat - 0: Vormonat - 1: vorletzter Monat).
        /// </summary>
        /// <param name="index_">Monatsnummer: Von Vorjahresmonat (-1) bis vorletztem Monat (1) möglich.</param>
        /// <returns>Absoluter Verbrauchswert des angegebenen Vorgängermonats.</returns>
        protected MbusValueIntOverflow GetAbsoluteValueXMonthAgo(int index_)
        {
            return StatisticCalculator.GetAbsoluteValueXMonthAgo(ValuesMonthList, index_);
        }

        /// <summary>
        /// Adds values from 'Generator' to 'MbusValuesList'.
        /// </summary>
        /// <param name="monthCount_">Anzahl der Monatswerte.</param>
        protected void AddValuesToMonthList(int monthCount_)
        {
            MbusValueInteger mbusValue;
            // Filling starts after the entries already present, so values a subclass added earlier
            // are kept. After Fill the list starts empty.
            int currentIdx = ValuesMonthList.Count;

            for (int mnth = currentIdx; mnth < monthCount_; mnth++)
            {
                // Index 0 reads the month-end value prepared earlier rather than asking the
                // generator, so HandleValueAtLastMonthEnd must run first.
                if (mnth == 0)
                {
                    mbusValue = ValueAtLastMonthEnd; //  Besonderheit aktueller Monat wird mit dem Monatsendewert des letzten Monats gefüllt
                }
                else
                {
                    // Zunächst Suche nach vorhandenem Monatswert in 'Generator'.
                    mbusValue = Generator.GetMonthStatisticValue(mnth, ChannelNum, ChannelMedium) as MbusValueInteger;
                }

                if (mbusValue != null)
                {
                    mbusValue = mbusValue.Clone() as MbusValueInteger;     // Kopie um am Original keine Änderungen vorzunehmen
                }

                // The raw value is captured before the subclass adapts it, so the debug line can
                // show the value before and after.
                int monthVal = 0;
                if (mbusValue != null)
                {
                    monthVal = (int)mbusValue.DataValue;
                }

                // The subclass gets the copy, or null, by ref and may replace it. True means it
                // changed something, which is only logged.
                var adaptFlg = AdaptMonthStatisticValueForRatio(ref mbusValue, mnth, ChannelNum, ChannelMedium);
                if (adaptFlg && mbusValue != null)
                {
                    _log.DebugFormat("Statistischer Datenwert für Monat {0} angepasst 0x{1:X8}={1} -> 0x{2:X8}={2}", mnth, monthVal, (int)mbusValue.DataValue);
                }
                AddValueToMonthList(mbusValue);
            }
        }

        /// <summary>
        /// Fügt der Liste der Monatswerte den Monatswert hinzu; fehlt er, wird ein undefinierter, ungültiger Wert eingetragen.
        /// </summary>
        private void AddValueToMonthList(MbusValue mbusValue_)
        {
            // A placeholder marked undefined and invalid stands in for a missing month, so every
            // index up to the requested count has an entry.
            if (mbusValue_ == null)
            {
                mbusValue_ = new MbusValueRamStatistic(int.MaxValue, EDataFieldType.Int8);
                mbusValue_.Undefined = true;
                mbusValue_.SetValid(false);
            }
            ValuesMonthList.Add(mbusValue_, true);
        }

        /// <summary>
        /// Order of preference: the month-end value's unit, then MeasureUnitIn, then an empty
        /// string. The result is never null.
        /// </summary>
        protected string GetMeasureUnitForMonthItems()
        {
            string measureUnit = null;
            if (ValueAtLastMonthEnd != null)
            {
                measureUnit = ValueAtLastMonthEnd.MeasureUnit;
            }
            if (string.IsNullOrEmpty(measureUnit) && MeasureUnitIn.Length > 0)
            {
                measureUnit = MeasureUnitIn;
            }
            return measureUnit ?? string.Empty;
        }

        /// <summary>
        /// Subclasses implement the month-specific adaptation. month_ is the list index being
        /// filled, never 0, because index 0 skips the generator but is still passed here.
        /// </summary>
        protected abstract bool AdaptMonthStatisticValueForRatio(ref MbusValueInteger mbusValue_, int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All);
    }
}
