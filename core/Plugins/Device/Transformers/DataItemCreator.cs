/*
 * Turns an item id plus its stored DbString into a typed device data item, or into null.
 * CreateNewDataItem branches on the id. For most ids it fetches the target type's TypeConverter,
 * converts the text, unboxes or casts the result to the constructor's parameter type, and builds
 * the item against items_.ItemCollection. Date ids go through ValueToTaldetecDateTime, which may
 * clear a local copy of the validity flag, and month ids go through CreateStatisticValue, which
 * keys on the id's numeric value. Container entry ids read nothing from the text and depend on a
 * container item made by an earlier call, so containers have to be created before their entries;
 * whatever item comes out finally gets the caller's Undefined flag.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using DataItemRFConfiguration = Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
using Taldetec.Plugins.Device.DataW;
using System;
using System.ComponentModel;



namespace Taldetec.Plugins.Device.Transformers
{
    /// <summary>
    /// Maps an EDataItem id and its stored text onto a typed DataItem. Most ids follow the same
    /// pattern: look up the TypeConverter registered for the item type, convert the text, and
    /// construct the item only when the result is non-null. Container entry ids are instead fetched
    /// from a container already present in the item set.
    /// </summary>
    public class DataItemCreator
    {
        #region Create

        /// <summary>
        /// Returns null when the id is unhandled, when conversion yields null, or when
        /// onlyIfCollection_ is set and the target type does not implement IDataCollection.
        /// Converter exceptions, and cast exceptions on unexpected result types such as (int) on a
        /// long, are not caught here and propagate to the caller.
        /// </summary>
        public static DataItem CreateNewDataItem(EDataItem eDataItemId_,
                                                 DbString valueAsString_,
                                                 bool isValid_,
                                                 bool isUndefined_,
                                                 bool isHidden_, bool isReadOnly_,
                                                 Taldetec.Api.Data.Device.DeviceDataItemsSet items_,
                                                 DataItemCategory category_,
                                                 DataItemDependencies dependencies_,
                                                 bool onlyIfCollection_ = false)
        {
            // tmpDataItem stays null unless a branch passes its filter and also obtains a usable
            // value. That single null is what the caller sees for every skipped, filtered,
            // unhandled or unconvertible case, so the result has to be null-checked before it is
            // used or stored.
            DataItem tmpDataItem = null;

            // Each case reads only part of the parameter list. isHidden_ and isReadOnly_ are read
            // only in the IdentificationNumberIR branch, and dependencies_ only in the two RF
            // configuration container branches. items_ is used either for its ItemCollection,
            // which every constructed item receives, or as the place to search for an existing
            // container.
            switch (eDataItemId_)
            {
                #region PrimaryValues

                // All fourteen month ids share one branch and hand the id itself to
                // CreateStatisticValue, which picks the concrete month item type from the id's
                // numeric value. isUndefined_ is not passed along; it is applied after the switch,
                // as it is for every other non-null result.
                case EDataItem.MonthValue1R:
                case EDataItem.MonthValue2R:
                case EDataItem.MonthValue3R:
                case EDataItem.MonthValue4R:
                case EDataItem.MonthValue5R:
                case EDataItem.MonthValue6R:
                case EDataItem.MonthValue7R:
                case EDataItem.MonthValue8R:
                case EDataItem.MonthValue9R:
                case EDataItem.MonthValue10R:
                case EDataItem.MonthValue11R:
                case EDataItem.MonthValue12R:
                case EDataItem.MonthValue13R:
                case EDataItem.MonthValue14R:
                    // Month values ignore the collection check. With onlyIfCollection_ set they
                    // are never created, whatever their type implements.
                    if (!onlyIfCollection_)
                        tmpDataItem = CreateStatisticValue(items_.ItemCollection, eDataItemId_, valueAsString_, isValid_, category_); break;

                // The string-valued branches use no TypeConverter. They cast valueAsString_ to
                // CommonDataString and pass its Data member straight to the constructor, so the
                // incoming value has to be a CommonDataString for that cast to succeed. A failed
                // cast throws instead of producing a null result.
                case EDataItem.ManufacturerR:
                    // The check tests DataItemManufacturerR, but the object built is
                    // DataItemManufacturerIR, so the filter decision follows a type other than the
                    // one returned.
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemManufacturerR).Implements<IDataCollection>())
                        tmpDataItem = new Api.Data.Device.DataItemManufacturerIR(items_.ItemCollection, ((CommonDataString)valueAsString_).Data, isValid_, category_); break;

                // ModelVersionR, ModelVersionIR, DeviceTypeR and DeviceTypeIR follow the same
                // string pattern. In each of them the filter and the constructor name the same
                // type, and the item is built whenever the filter passes, whatever text Data
                // holds.
                case EDataItem.ModelVersionR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemModelVersionR).Implements<IDataCollection>())
                        tmpDataItem = new Api.Data.Device.DataItemModelVersionR(items_.ItemCollection, ((CommonDataString)valueAsString_).Data, isValid_, category_); break;

                case EDataItem.ModelVersionIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemModelVersionIR).Implements<IDataCollection>())
                        tmpDataItem = new Api.Data.Device.DataItemModelVersionIR(items_.ItemCollection, ((CommonDataString)valueAsString_).Data, isValid_, category_); break;

                case EDataItem.DeviceTypeR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemDeviceTypeR).Implements<IDataCollection>())
                        tmpDataItem = new Api.Data.Device.DataItemDeviceTypeR(items_.ItemCollection, ((CommonDataString)valueAsString_).Data, isValid_, category_); break;

                case EDataItem.DeviceTypeIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemDeviceTypeIR).Implements<IDataCollection>())
                        tmpDataItem = new Api.Data.Device.DataItemDeviceTypeIR(items_.ItemCollection, ((CommonDataString)valueAsString_).Data, isValid_, category_); break;

                // SoftwareVersionIR opens the converter-based branches. The converter is fetched
                // for the item type and not for int, so the way the DbString becomes a number is
                // decided by whatever converter that item type registers. The result is then
                // unboxed to int for the constructor.
                case EDataItem.SoftwareVersionIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemSoftwareVersionIR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemSoftwareVersionIR));
                        // ConvertFrom receives the DbString object itself and not a plain string,
                        // so the converter registered for the item type has to accept that input
                        // type.
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        // value1 is tested before unboxing because unboxing a null reference to
                        // int throws NullReferenceException. The test turns an empty conversion
                        // result into a null item instead. Unboxing also needs an exact boxed int,
                        // so any other boxed numeric type throws at the cast.
                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemSoftwareVersionIR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }
                    break;

                // FabricationNumberR and FabricationNumberIR are separate ids with separate types,
                // filters and converters. The R or IR suffix alone decides which constructor runs,
                // and neither branch reads the other's item.
                case EDataItem.FabricationNumberR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemFabricationNumberR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemFabricationNumberR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemFabricationNumberR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }
                    break;

                case EDataItem.FabricationNumberIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemFabricationNumberIR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemFabricationNumberIR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemFabricationNumberIR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }

                    break;

                case EDataItem.IdentificationNumberIR:
                    // Unlike every other branch, this one builds the item only when isHidden_ and
                    // isReadOnly_ are both true. The non-short-circuit & is applied to plain
                    // bools, so all three operands are evaluated and the result is the same as
                    // with &&.
                    if ((!onlyIfCollection_ || typeof(Api.Data.Device.DataItemIdentificationNumberIR).Implements<IDataCollection>()) & isHidden_ & isReadOnly_)
                    {
                        // Once past the combined test, the steps match the other int branches: the
                        // type's converter runs on the DbString, and the result is unboxed to int
                        // only when it is non-null. With isHidden_ or isReadOnly_ false, no
                        // conversion is attempted at all and the result is null.
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemIdentificationNumberIR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemIdentificationNumberIR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }
                    break;

                // The medium branches are the only converter branches that turn the converted
                // value into an enum. They still test value1 for null first, so only a null
                // conversion result skips the item; any non-null result leads to an item.
                case EDataItem.MediumR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemMediumR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemMediumR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                        {
                            // The converted value is mapped onto EMedium, and EMedium.Undefined is
                            // passed as the fallback. A non-null but unmappable value therefore
                            // still produces an item, holding Undefined.
                            Api.Data.EMedium medium = value1.GetEnumValue(EMedium.Undefined);
                            tmpDataItem = new Api.Data.Device.DataItemMediumR(items_.ItemCollection, medium, isValid_, category_);
                        }
                    }

                    break;

                // MeduiumIR is handled like MediumR but with the DataItemMediumIR type for the
                // filter, the converter and the constructor. The same EMedium.Undefined fallback
                // is passed to GetEnumValue.
                case EDataItem.MeduiumIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemMediumIR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemMediumIR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                        {
                            Api.Data.EMedium medium = value1.GetEnumValue(EMedium.Undefined);
                            tmpDataItem = new Api.Data.Device.DataItemMediumIR(items_.ItemCollection, medium, isValid_, category_);
                        }
                    }

                    break;

                // AccessNumberR, AccessNumberIR, SignatureR and SignatureIR are plain int
                // branches. Each item is created exactly when its converter result is non-null and
                // unboxes to int; otherwise the result stays null.
                case EDataItem.AccessNumberR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemAccessNumberR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemAccessNumberR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemAccessNumberR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }

                    break;

                case EDataItem.AccessNumberIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemAccessNumberIR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemAccessNumberIR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemAccessNumberIR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }

                    break;

                case EDataItem.SignatureR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemSignatureR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemSignatureR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemSignatureR(items_.ItemCollection, (int)value1, isValid_, category_);

                    }

                    break;

                case EDataItem.SignatureIR:
                    if (!onlyIfCollection_ || typeof(Api.Data.Device.DataItemSignatureIR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(Api.Data.Device.DataItemSignatureIR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new Api.Data.Device.DataItemSignatureIR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }

                    break;

                // The working time and battery period types are named without the Api.Data.Device
                // prefix, so they are resolved through the enclosing namespace and the using
                // directives at the top. The same holds for most types named from here on.
                case EDataItem.DeviceWorkingTimeHoursR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceWorkingTimeHoursR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(DataItemDeviceWorkingTimeHoursR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new DataItemDeviceWorkingTimeHoursR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }
                    break;

                case EDataItem.DeviceWorkingTimeDaysR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceWorkingTimeDaysR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(DataItemDeviceWorkingTimeDaysR));
                        object value1 = converter1.ConvertFrom(valueAsString_);

                        if (value1 != null)
                            tmpDataItem = new DataItemDeviceWorkingTimeDaysR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }

                    break;

                // RemainingBatteryPeriodR follows the int pattern. The converted number is passed
                // to the constructor unchanged, with no scaling or range check here.
                case EDataItem.RemainingBatteryPeriodR:
                    if (!onlyIfCollection_ || typeof(DataItemRemainingBatteryPeriodR).Implements<IDataCollection>())
                    {
                        TypeConverter converter1 = TypeDescriptor.GetConverter(typeof(DataItemRemainingBatteryPeriodR));
                        object value1 = converter1.ConvertFrom(valueAsString_);
                        if (value1 != null)
                            tmpDataItem = new DataItemRemainingBatteryPeriodR(items_.ItemCollection, (int)value1, isValid_, category_);
                    }
                    break;

                // The date and time branches share ValueToTaldetecDateTime and hand it the type's
                // converter, the text, and isValid_ by reference. Because isValid_ is a by-value
                // parameter of CreateNewDataItem, the change only affects the flag given to the
                // constructor and never reaches the caller's variable.
                case EDataItem.DeviceDateIR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceDateIR).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemDeviceDateIR));
                        // isValid_ is passed by ref, so an invalid or missing date also marks the
                        // item as invalid. Here the item is built only when a date object came
                        // back.
                        TaldetecDateTime DeviceDate = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        // DeviceDateIR and DeviceDateTimeR are the only date branches with a null
                        // test. A non-null date that reports itself not Valid still builds the
                        // item here, with isValid_ already cleared by the helper.
                        if (DeviceDate != null)
                            tmpDataItem = new DataItemDeviceDateIR(items_.ItemCollection, DeviceDate, isValid_, category_);
                    }

                    break;

                case EDataItem.DeviceDateTimeR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceDateTimeR).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemDeviceDateTimeR));
                        TaldetecDateTime DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        // Same rule as DeviceDateIR: a null date leaves the result null, and any
                        // returned date, valid or not, produces a DataItemDeviceDateTimeR.
                        if (DeviceDateTime != null)
                            tmpDataItem = new DataItemDeviceDateTimeR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.OpenDate1R:
                    if (!onlyIfCollection_ || typeof(DataItemOpenDate1R).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemOpenDate1R));
                        TaldetecDateTime DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        // There is no null check in this branch. A null or converter-less date
                        // still creates the item, holding a null date with isValid_ forced false
                        // by ValueToTaldetecDateTime.
                        tmpDataItem = new DataItemOpenDate1R(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // OpenDate2R and OpenDate3R match OpenDate1R. Once the filter passes, an item is
                // always created, so for these ids the result is null only when the filter rejects
                // them. A converter or cast exception leaves the method without any result.
                case EDataItem.OpenDate2R:
                    if (!onlyIfCollection_ || typeof(DataItemOpenDate2R).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemOpenDate2R));
                        TaldetecDateTime DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemOpenDate2R(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.OpenDate3R:
                    if (!onlyIfCollection_ || typeof(DataItemOpenDate3R).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemOpenDate3R));
                        TaldetecDateTime DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemOpenDate3R(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // From the installation date and time through the cutoff, error, season and
                // temperature dates, every date branch below builds its item unconditionally once
                // its filter passes. Only the two device date branches above can return null for a
                // missing date.
                case EDataItem.InstallationDateIR:
                    if (!onlyIfCollection_ || typeof(DataItemInstallationDateIR).Implements<IDataCollection>())
                    {
                        TypeConverter DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemInstallationDateIR));
                        TaldetecDateTime DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemInstallationDateIR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.InstallationTimeIR:
                    if (!onlyIfCollection_ || typeof(DataItemInstallationTimeIR).Implements<IDataCollection>())
                    {
                        // var infers TypeConverter and TaldetecDateTime here, so the steps are the
                        // same as in the explicitly typed date branches above.
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemInstallationTimeIR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemInstallationTimeIR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.ActualCutoffDateR:
                    if (!onlyIfCollection_ || typeof(DataItemActualCutoffDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemActualCutoffDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemActualCutoffDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.ErrorDateR:
                    if (!onlyIfCollection_ || typeof(DataItemErrorDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemErrorDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemErrorDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // DeviceStateR sits among the date ids but is an int branch. It converts with
                // DataItemDeviceStateR's own converter, unboxes to int, and is skipped on a null
                // result.
                case EDataItem.DeviceStateR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceStateR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemDeviceStateR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemDeviceStateR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                // LastCutoffDateR follows the ActualCutoffDateR pattern. Each date id fetches the
                // converter of its own type, so the parsing rules can differ from one date id to
                // another when their converters differ.
                case EDataItem.LastCutoffDateR:
                    if (!onlyIfCollection_ || typeof(DataItemLastCutoffDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemLastCutoffDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemLastCutoffDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.DateOfLastMonthEndR:
                    if (!onlyIfCollection_ || typeof(DataItemDateOfLastMonthEndR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemDateOfLastMonthEndR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemDateOfLastMonthEndR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // The last-season maximum and minimum temperature dates are separate ids and
                // separate items. Neither one is checked against the other, and each keeps its own
                // validity flag derived from its own text.
                case EDataItem.LastSaisonMaxTempDateR:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonMaxTempDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonMaxTempDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemLastSaisonMaxTempDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.LastSaisonMinTempDateR:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonMinTempDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonMinTempDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemLastSaisonMinTempDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // TemperatureMaxDateR and TemperatureMinDateR close the date group with the same
                // unconditional construction, passing a possibly null or not-Valid date along with
                // the possibly cleared flag.
                case EDataItem.TemperatureMaxDateR:
                    if (!onlyIfCollection_ || typeof(DataItemTemperatureMaxDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemTemperatureMaxDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemTemperatureMaxDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                case EDataItem.TemperatureMinDateR:
                    if (!onlyIfCollection_ || typeof(DataItemTemperatureMinDateR).Implements<IDataCollection>())
                    {
                        var DateTimeConverter = TypeDescriptor.GetConverter(typeof(DataItemTemperatureMinDateR));
                        var DeviceDateTime = ValueToTaldetecDateTime(ref isValid_, DateTimeConverter, valueAsString_);

                        tmpDataItem = new DataItemTemperatureMinDateR(items_.ItemCollection, DeviceDateTime, isValid_, category_);
                    }

                    break;

                // EnergyR is the first meter value branch. The MeterValue result supplies three
                // constructor arguments, passed after isValid_ in this order: value, decimal
                // places and maximum. category_ is passed last.
                case EDataItem.EnergyR:
                    if (!onlyIfCollection_ || typeof(DataItemEnergyR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemEnergyR));
                        var oValue = converter.ConvertFrom(valueAsString_);
                        // The converter is expected to return a MeterValue, which supplies the
                        // value, decimal places, maximum and undefined state. Any other result
                        // type leaves tmpDataItem null.
                        var myValue = oValue as MeterValue;

                        if (myValue != null)
                        {
                            tmpDataItem = new DataItemEnergyR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                            tmpDataItem.Undefined = myValue.Undefined;
                        }
                    }
                    break;

                // LastCutOffDayEnergyR builds its item the same way as EnergyR but does not copy
                // Undefined from the MeterValue. The flag is set from isUndefined_ after the
                // switch in either case, so the returned items end up alike.
                case EDataItem.LastCutOffDayEnergyR:
                    if (!onlyIfCollection_ || typeof(DataItemLastCutOffDayEnergyR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemLastCutOffDayEnergyR));
                        var oValue = converter.ConvertFrom(valueAsString_);
                        var myValue = oValue as MeterValue;

                        if (myValue != null)
                            tmpDataItem = new DataItemLastCutOffDayEnergyR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                    }
                    break;

                // ProofTotalR is an int branch, unlike the two energy ids before it, so its
                // converter has to return a boxed int and not a MeterValue.
                case EDataItem.ProofTotalR:
                    if (!onlyIfCollection_ || typeof(DataItemProofTotalR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemProofTotalR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemProofTotalR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                #endregion PrimaryValues

                // UserIdR and UserIdW are separate ids that map to separate types. A read id never
                // produces a write item, or the other way round, because each case names only its
                // own type for the filter, the converter and the constructor.
                case EDataItem.UserIdR:
                    if (!onlyIfCollection_ || typeof(DataItemUserIdR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemUserIdR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemUserIdR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.UserIdW:
                    if (!onlyIfCollection_ || typeof(DataItemUserIdW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemUserIdW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemUserIdW(items_.ItemCollection, (int)value, isValid_, category_);
                    }
                    break;

                // The password item is built like any other int item: the converted value is
                // unboxed to int and passed to the constructor unchanged, and a null result skips
                // the item.
                case EDataItem.UserPasswordIW:
                    if (!onlyIfCollection_ || typeof(DataItemUserPasswordIW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemUserPasswordIW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemUserPasswordIW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // The AES key branch unboxes nothing. (byte[])value is a reference cast, so the
                // array reference returned by the converter goes straight to the constructor.
                case EDataItem.AESKeyW:
                    if (!onlyIfCollection_ || typeof(DataItemAESKeyW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemAESKeyW));
                        var value = converter.ConvertFrom(valueAsString_);

                        // There is no null check before the cast. A null conversion result passes
                        // a null array to the constructor, and a result of a different type throws
                        // InvalidCastException.
                        tmpDataItem = new DataItemAESKeyW(items_.ItemCollection, (byte[])value, isValid_, category_);
                    }

                    break;

                // NetworkAddressR converts to int like the counters. Any number outside the int
                // range has to be handled by the converter, because the unbox can neither widen
                // nor narrow.
                case EDataItem.NetworkAddressR:
                    if (!onlyIfCollection_ || typeof(DataItemNetworkAddressR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemNetworkAddressR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemNetworkAddressR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                // The walk-by ids from here to WalkbyStopHourIR all use the int pattern. Numbered
                // variants such as WalkbyDayCount1IW to WalkbyDayCount3IW are distinct ids with
                // distinct types, and none of them is derived from another here.
                case EDataItem.WalkbyDaysPerSaisonR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDaysPerSaisonR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDaysPerSaisonR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyDaysPerSaisonR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDaysPerSaisonIR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDaysPerSaisonIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDaysPerSaisonIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyDaysPerSaisonIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // WalkbyDayCountR, IR and IW each build their own item type. A null conversion
                // skips only the id being created and has no effect on its siblings.
                case EDataItem.WalkbyDayCountR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCountR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCountR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCountR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDayCountIR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCountIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCountIR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCountIR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                // The IW variants are created exactly like their R and IR counterparts. The suffix
                // only selects the type, its converter, and the Implements<IDataCollection> result
                // that the filter uses.
                case EDataItem.WalkbyDayCountIW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCountIW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCountIW));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCountIW(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDayCount1IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCount1IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCount1IW));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCount1IW(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDayCount2IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCount2IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCount2IW));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCount2IW(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDayCount3IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDayCount3IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDayCount3IW));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemWalkbyDayCount3IW(items_.ItemCollection, (int)Value, isValid_, category_);
                    }

                    break;

                // WalkbyDelayDaysR and WalkbyDelayDaysW form a pair with no IR or IW form among
                // these cases, so only these two ids produce delay day items.
                case EDataItem.WalkbyDelayDaysR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDelayDaysR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDelayDaysR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyDelayDaysR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyDelayDaysW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyDelayDaysW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyDelayDaysW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyDelayDaysW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // WalkbySaisonsLeft has R, IR, IW and numbered IW forms. Each is its own case with
                // its own converter, and a null conversion skips only that one id.
                case EDataItem.WalkbySaisonsLeftR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeftR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeftR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeftR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbySaisonsLeftIR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeftIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeftIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeftIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbySaisonsLeftIW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeftIW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeftIW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeftIW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbySaisonsLeft1IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeft1IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeft1IW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeft1IW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbySaisonsLeft2IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeft2IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeft2IW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeft2IW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbySaisonsLeft3IW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbySaisonsLeft3IW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbySaisonsLeft3IW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbySaisonsLeft3IW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // OmsTransmitPeriodeR and OmsTransmitPeriodeIR convert to int. The unit of the
                // period is whatever the type and its converter define; nothing is scaled in this
                // method.
                case EDataItem.OmsTransmitPeriodeR:
                    if (!onlyIfCollection_ || typeof(DataItemOmsTransmitPeriodeR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemOmsTransmitPeriodeR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemOmsTransmitPeriodeR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.OmsTransmitPeriodeIR:
                    if (!onlyIfCollection_ || typeof(DataItemOmsTransmitPeriodeIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemOmsTransmitPeriodeIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemOmsTransmitPeriodeIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // The start hour, hours and stop hour ids are independent cases. Start and stop
                // are not checked against each other here; each item is built from its own text
                // alone.
                case EDataItem.WalkbyStartHourR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyStartHourR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyStartHourR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyStartHourR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyStartHourIR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyStartHourIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyStartHourIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyStartHourIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyHoursR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyHoursR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyHoursR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyHoursR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyHoursW:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyHoursW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyHoursW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyHoursW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyStopHourR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyStopHourR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyStopHourR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyStopHourR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WalkbyStopHourIR:
                    if (!onlyIfCollection_ || typeof(DataItemWalkbyStopHourIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWalkbyStopHourIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWalkbyStopHourIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // The alias at the top of the file binds DataItemRFConfiguration to the type in
                // Taldetec.Plugins.Device.Data, so this nested timer type is taken from there for
                // the filter, the converter and the constructor alike.
                case EDataItem.RFSynchronousTimerR:
                    if (!onlyIfCollection_ || typeof(DataItemRFConfiguration.DataItemRFSynchronousTimerR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemRFConfiguration.DataItemRFSynchronousTimerR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemRFConfiguration.DataItemRFSynchronousTimerR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // BatteryWarnTimeR is an int item converted by its own type's converter. The
                // result is not compared with RemainingBatteryPeriodR or with any other item.
                case EDataItem.BatteryWarnTimeR:
                    if (!onlyIfCollection_ || typeof(DataItemBatteryWarnTimeR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemBatteryWarnTimeR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemBatteryWarnTimeR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // ParameterSetIdentIR can return null only through its filter. Once the filter
                // passes, the item exists, possibly holding a null array.
                case EDataItem.ParameterSetIdentIR:
                    if (!onlyIfCollection_ || typeof(DataItemParameterSetIdentIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemParameterSetIdentIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        // The byte array is passed on even when it is null, in the same way as the
                        // AES key branch.
                        tmpDataItem = new DataItemParameterSetIdentIR(items_.ItemCollection, (byte[])value, isValid_, category_);
                    }

                    break;

                // ParameterSetIdentStringR, despite String in its id, uses the same byte array
                // cast as ParameterSetIdentIR. Its converter therefore has to return byte[] or
                // null, because a string result throws at the cast.
                case EDataItem.ParameterSetIdentStringR:
                    if (!onlyIfCollection_ || typeof(DataItemParameterSetIdentStringR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemParameterSetIdentStringR));
                        var value = converter.ConvertFrom(valueAsString_);

                        tmpDataItem = new DataItemParameterSetIdentStringR(items_.ItemCollection, (byte[])value, isValid_, category_);
                    }

                    break;

                // AlgorithmBitsIntegerR and SensorSystemR are plain int items, converted with
                // their own types' converters and skipped on a null result.
                case EDataItem.AlgorithmBitsIntegerR:
                    if (!onlyIfCollection_ || typeof(DataItemAlgorithmBitsIntegerR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemAlgorithmBitsIntegerR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemAlgorithmBitsIntegerR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.SensorSystemR:
                    if (!onlyIfCollection_ || typeof(DataItemSensorSystemR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemSensorSystemR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemSensorSystemR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // The Kc factors unbox to double, unlike most items. The converter has to return a
                // boxed double exactly, because unboxing a boxed float, decimal or int to double
                // throws InvalidCastException.
                case EDataItem.WeightingFactorKcR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKcR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKcR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKcR(items_.ItemCollection, (double)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorKcW:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKcW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKcW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKcW(items_.ItemCollection, (double)value, isValid_, category_);
                    }

                    break;

                // WeightingFactorKcDivValueIR unboxes to int, while KcR and KcW use double. This
                // id's converter therefore has to return an int even though its neighbours return
                // doubles.
                case EDataItem.WeightingFactorKcDivValueIR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKcDivValueIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKcDivValueIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKcDivValueIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // All three Kq factors (R, W and ValueIR) are int items. The Kc and Kchf R and W
                // factors, by contrast, unbox to double.
                case EDataItem.WeightingFactorKqR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKqR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKqR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKqR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorKqW:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKqW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKqW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKqW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorKqValueIR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKqValueIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKqValueIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKqValueIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // Kchf follows the Kc layout: the R and W factors unbox to double, and ValueIR
                // unboxes to int.
                case EDataItem.WeightingFactorKchfR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKchfR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKchfR));
                        var value = converter.ConvertFrom(valueAsString_);
                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKchfR(items_.ItemCollection, (double)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorKchfW:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKchfW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKchfW));
                        var value = converter.ConvertFrom(valueAsString_);
                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKchfW(items_.ItemCollection, (double)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorKchfValueIR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorKchfValueIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorKchfValueIR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorKchfValueIR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // SabotageDetectionDelayW has no matching read id among these cases. It is built
                // as an int item like the others.
                case EDataItem.SabotageDetectionDelayW:
                    if (!onlyIfCollection_ || typeof(DataItemSabotageDetectionDelayW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemSabotageDetectionDelayW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemSabotageDetectionDelayW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // The K20x factors are int items for both R and W, unlike the Kc and Kchf pairs.
                case EDataItem.WeightingFactorK20xR:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorK20xR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorK20xR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorK20xR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.WeightingFactorK20xW:
                    if (!onlyIfCollection_ || typeof(DataItemWeightingFactorK20xW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemWeightingFactorK20xW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemWeightingFactorK20xW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // IrdaCommunicationCreditR converts to int and is skipped on a null result, in the
                // same way as the counters above.
                case EDataItem.IrdaCommunicationCreditR:
                    if (!onlyIfCollection_ || typeof(DataItemIrdaCommunicationCreditR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemIrdaCommunicationCreditR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemIrdaCommunicationCreditR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // InstallationLocationIdR and InstallationLocationIdW are int items built
                // independently, like the other read and write pairs.
                case EDataItem.InstallationLocationIdR:
                    if (!onlyIfCollection_ || typeof(DataItemInstallationLocationIdR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemInstallationLocationIdR));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemInstallationLocationIdR(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                case EDataItem.InstallationLocationIdW:
                    if (!onlyIfCollection_ || typeof(DataItemInstallationLocationIdW).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemInstallationLocationIdW));
                        var value = converter.ConvertFrom(valueAsString_);

                        if (value != null)
                            tmpDataItem = new DataItemInstallationLocationIdW(items_.ItemCollection, (int)value, isValid_, category_);
                    }

                    break;

                // ConsumptionValueActualR uses the MeterValue pattern. It copies the converted
                // Undefined flag before the final override after the switch.
                case EDataItem.ConsumptionValueActualR:
                    if (!onlyIfCollection_ || typeof(DataItemConsumptionValueActualR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemConsumptionValueActualR));
                        var oValue = converter.ConvertFrom(valueAsString_);
                        var myValue = oValue as MeterValue;

                        if (myValue != null)
                        {
                            tmpDataItem = new DataItemConsumptionValueActualR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                            tmpDataItem.Undefined = myValue.Undefined;
                        }
                    }

                    break;

                // The enum name and the item type differ here: ConsumptionValueLastMonthEnd
                // creates DataItemLastMonthConsumptionR. The same applies to the neighbouring
                // consumption and buffer cases, where each id maps to the type named in its branch
                // and not to the one suggested by the id.
                case EDataItem.ConsumptionValueLastMonthEnd:
                    {
                        // Every consumption case in this group copies Undefined from the
                        // MeterValue, as EnergyR does. A converter result that is not a
                        // MeterValue, null included, leaves tmpDataItem null.
                        if (!onlyIfCollection_ || typeof(DataItemLastMonthConsumptionR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemLastMonthConsumptionR));
                            var oValue = converter.ConvertFrom(valueAsString_);
                            var myValue = oValue as MeterValue;

                            if (myValue != null)
                            {
                                tmpDataItem = new DataItemLastMonthConsumptionR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                                tmpDataItem.Undefined = myValue.Undefined;
                            }
                        }

                        break;
                    }

                // ConsumptionValueMonthEnd produces DataItemConsumptionValueLastCutOffDayR. That
                // type's converter, not the id, decides how the text becomes value, decimal places
                // and maximum.
                case EDataItem.ConsumptionValueMonthEnd:
                    {
                        if (!onlyIfCollection_ || typeof(DataItemConsumptionValueLastCutOffDayR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemConsumptionValueLastCutOffDayR));
                            var oValue = converter.ConvertFrom(valueAsString_);
                            var myValue = oValue as MeterValue;

                            if (myValue != null)
                            {
                                tmpDataItem = new DataItemConsumptionValueLastCutOffDayR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                                tmpDataItem.Undefined = myValue.Undefined;
                            }
                        }
                        break;
                    }
                // ConsumptionValueOverall builds DataItemCompleteConsumptionValueR, and
                // ConsumptionValueActualSaison below builds DataItemCurrentConsumptionValueR. Both
                // follow the same MeterValue steps.
                case EDataItem.ConsumptionValueOverall:
                    {
                        if (!onlyIfCollection_ || typeof(DataItemCompleteConsumptionValueR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemCompleteConsumptionValueR));
                            var oValue = converter.ConvertFrom(valueAsString_);
                            var myValue = oValue as MeterValue;

                            if (myValue != null)
                            {
                                tmpDataItem = new DataItemCompleteConsumptionValueR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                                tmpDataItem.Undefined = myValue.Undefined;
                            }
                        }

                        break;
                    }
                case EDataItem.ConsumptionValueActualSaison:
                    {
                        if (!onlyIfCollection_ || typeof(DataItemCurrentConsumptionValueR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemCurrentConsumptionValueR));
                            var oValue = converter.ConvertFrom(valueAsString_);
                            var myValue = oValue as MeterValue;

                            if (myValue != null)
                            {
                                tmpDataItem = new DataItemCurrentConsumptionValueR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                                tmpDataItem.Undefined = myValue.Undefined;
                            }
                        }

                        break;
                    }
                // ConsumptionValueLastSaison yields DataItemPreviousYearCutOffValueR with the same
                // MeterValue steps and the same Undefined copy.
                case EDataItem.ConsumptionValueLastSaison:
                    {
                        if (!onlyIfCollection_ || typeof(DataItemPreviousYearCutOffValueR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemPreviousYearCutOffValueR));
                            var oValue = converter.ConvertFrom(valueAsString_);
                            var myValue = oValue as MeterValue;

                            if (myValue != null)
                            {
                                tmpDataItem = new DataItemPreviousYearCutOffValueR(items_.ItemCollection, myValue.Value, isValid_, myValue.DecimalPlaces, myValue.MaxValue, category_);
                                tmpDataItem.Undefined = myValue.Undefined;
                            }
                        }
                        break;
                    }
                // This consumption id produces a room temperature item, converted with that type's
                // own converter into an int.
                case EDataItem.ConsumptionValueCoolCons:
                    {
                        if (!onlyIfCollection_ || typeof(DataItemMeasureRoomTempR).Implements<IDataCollection>())
                        {
                            var converter = TypeDescriptor.GetConverter(typeof(DataItemMeasureRoomTempR));
                            var Value = converter.ConvertFrom(valueAsString_);

                            if (Value != null)
                                tmpDataItem = new DataItemMeasureRoomTempR(items_.ItemCollection, (int)Value, isValid_, category_);
                        }
                        break;
                    }

                // ConsumptionValueHighCons yields DataItemMeasureHeatingTempR, and
                // ConsumptionValueHeatMissing below yields DataItemTemperatureMaxR. Both unbox to
                // int and skip on a null result.
                case EDataItem.ConsumptionValueHighCons:
                    if (!onlyIfCollection_ || typeof(DataItemMeasureHeatingTempR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemMeasureHeatingTempR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemMeasureHeatingTempR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.ConsumptionValueHeatMissing:
                    if (!onlyIfCollection_ || typeof(DataItemTemperatureMaxR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemTemperatureMaxR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemTemperatureMaxR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                // Each buffer id below maps to a temperature or counter item.
                // BufferValueConsupmtionPeak gives DataItemTemperatureMinR,
                // BufferValueConsupmtionMininmum gives DataItemTemperatureDifferenceR, and
                // BufferValueTemperatureMax and Min give the last season maximum and minimum
                // temperatures. The difference id and the saison max count id give the last season
                // max and min counters.
                case EDataItem.BufferValueConsupmtionPeak:
                    if (!onlyIfCollection_ || typeof(DataItemTemperatureMinR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemTemperatureMinR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemTemperatureMinR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.BufferValueConsupmtionMininmum:
                    if (!onlyIfCollection_ || typeof(DataItemTemperatureDifferenceR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemTemperatureDifferenceR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemTemperatureDifferenceR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.BufferValueTemperatureMax:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonMaxTempR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonMaxTempR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemLastSaisonMaxTempR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.BufferValueTemperatureMin:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonMinTempR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonMinTempR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemLastSaisonMinTempR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.BufferValueTemperatureDifference:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonTempMaxCounterR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonTempMaxCounterR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemLastSaisonTempMaxCounterR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                case EDataItem.BufferValueSaisonMaxTempCount:
                    if (!onlyIfCollection_ || typeof(DataItemLastSaisonTempMinCounterR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemLastSaisonTempMinCounterR));
                        var Value = converter.ConvertFrom(valueAsString_);

                        if (Value != null)
                            tmpDataItem = new DataItemLastSaisonTempMinCounterR(items_.ItemCollection, (int)Value, isValid_, category_);
                    }
                    break;

                // Thirteen ids share this branch, and each of them takes its entry from the same
                // container lookup.
                case EDataItem.BufferValueBeforeLastSaisonMinTempCount:
                case EDataItem.BufferValueBeforeLastSaisonValue3:
                case EDataItem.BufferValueBeforeLastSaisonValue4:
                case EDataItem.BufferValueBeforeLastSaisonValue5:
                case EDataItem.BufferValueBeforeLastSaisonValue6:
                case EDataItem.BufferValueBeforeLastSaisonValue7:
                case EDataItem.BufferValueBeforeLastSaisonValue8:
                case EDataItem.BufferValueBeforeLastSaisonValue9:
                case EDataItem.BufferValueBeforeLastSaisonValue10:
                case EDataItem.BufferValueBeforeLastSaisonValue11:
                case EDataItem.BufferValueBeforeLastSaisonValue12:
                case EDataItem.BufferValueBeforeLastSaisonValue13:
                case EDataItem.BufferValueBeforeLastSaisonValue14:
                    {
                        // Entries of this group are not built from the text. They are looked up in
                        // a container item that must already be in items_, so the container has to
                        // be created before its entries. When the container is absent, or holds no
                        // entry with this id, the result is null and the value text is ignored.
                        var dataItems = items_.FindAnyOf(EDataItem.ConsumptionValueBeforeLastSaison, EDataItem.BufferValueBeforeLastSaisonMaxTempCount) as DataItemContainerInteger;

                        // The as cast gives null when the item found is not a
                        // DataItemContainerInteger, so a container of another type is handled like
                        // no container at all.
                        if (dataItems != null)
                        {
                            // The entry is looked up by the requested id itself. Nothing from
                            // valueAsString_ or isValid_ reaches it.
                            tmpDataItem = dataItems.Find(eDataItemId_);
                            // Category is set on the object that Find returned, and the Undefined
                            // assignment after the switch applies to that object too, so both
                            // settings land on whatever the container handed back.
                            if (tmpDataItem != null)
                                tmpDataItem.Category = category_;
                        }

                        break;
                    }

                case EDataItem.DeviceOmsCapableIR:
                    if (!onlyIfCollection_ || typeof(DataItemDeviceOmsCapableIR).Implements<IDataCollection>())
                    {
                        var converter = TypeDescriptor.GetConverter(typeof(DataItemDeviceOmsCapableIR));
                        var value = converter.ConvertFrom(valueAsString_);
                        // The value defaults to false. A null conversion result, or one that is
                        // neither bool nor int, still creates the item with false and does not
                        // skip it.
                        bool oboolean = false;
                        if (value != null)
                        {
                            // A bool is tried first. An int is accepted after that, where any
                            // non-zero value means true; for example, 2 gives true and 0 gives
                            // false.
                            if (!value.CastToType(out oboolean))
                            {
                                int oint;
                                if (value.CastToType(out oint))
                                    oboolean = (oint != 0);

                            }
                        }
                        
                        // Apart from an exception, no path in this branch leaves tmpDataItem null
                        // once the filter passes.
                        tmpDataItem = new DataItemDeviceOmsCapableIR(items_.ItemCollection, oboolean, isValid_, category_);
                    }

                    break;

                // Like every container group, this section keeps its declarations inside braces.
                // C# scopes a local declared in a switch section to the whole switch block, so
                // several sections could not each declare dataItems without this extra block.
                case EDataItem.CutoffEnergyRst1:
                case EDataItem.CutoffEnergyRst2:
                case EDataItem.CutoffEnergyRst3:
                case EDataItem.CutoffEnergyRst4:
                case EDataItem.CutoffEnergyRst5:
                case EDataItem.CutoffEnergyRst6:
                    {
                        // Same rule as the other container groups: the entry comes from an
                        // existing container found under either container id, and the text value
                        // is not read. A missing container gives null.
                        var dataItems = items_.FindAnyOf(EDataItem.LastCutoffEnergyRst, EDataItem.ClearCutoffEnergyRst) as DataItemContainerInteger;

                        if (dataItems != null)
                        {
                            // The category is replaced with category_. If the container has no
                            // entry for the id, the result is null and no placeholder item is
                            // created.
                            tmpDataItem = dataItems.Find(eDataItemId_);
                            if (tmpDataItem != null)
                                tmpDataItem.Category = category_;
                        }
                        break;
                    }

                // Twelve statistic entry ids share this branch. Their entries are taken from the
                // statistic container stored under StatisticContainerIW or StatisticContainerR.
                case EDataItem.StatisticContainerValue1:
                case EDataItem.StatisticContainerValue2:
                case EDataItem.StatisticContainerValue3:
                case EDataItem.StatisticContainerValue4:
                case EDataItem.StatisticContainerValue5:
                case EDataItem.StatisticContainerValue6:
                case EDataItem.StatisticContainerValue7:
                case EDataItem.StatisticContainerValue8:
                case EDataItem.StatisticContainerValue9:
                case EDataItem.StatisticContainerValue10:
                case EDataItem.StatisticContainerValue11:
                case EDataItem.StatisticContainerValue12:
                    {
                        // This lookup uses Find with two ids, where the other container groups use
                        // FindAnyOf. The entry is taken from the container and only its category
                        // is replaced.
                        var dataItems = items_.Find(EDataItem.StatisticContainerIW, EDataItem.StatisticContainerR) as DataItemContainerInteger;

                        if (dataItems != null)
                        {
                            // If Find gives null for this id, the method returns null. No
                            // DataItemInvalid is created for a missing entry, unlike the
                            // out-of-range case in CreateStatisticValue.
                            tmpDataItem = dataItems.Find(eDataItemId_);
                            if (tmpDataItem != null)
                                tmpDataItem.Category = category_;
                        }
                        break;
                    }

                // RFConfigurationR hands the whole DbString, together with dependencies_, to the
                // type's static CreateFromString instead of using a TypeConverter. Whatever that
                // factory returns, null included, becomes the result.
                case EDataItem.RFConfigurationR:
                    if (!onlyIfCollection_ || typeof(DataItemRFConfiguration.DataItemRFConfigurationR).Implements<IDataCollection>())
                        tmpDataItem = DataItemRFConfiguration.DataItemRFConfigurationR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);

                    break;

                // RFConfigurationIW uses its own CreateFromString. The R and IW containers built
                // by these two branches are the objects that the RF value ids below search for.
                case EDataItem.RFConfigurationIW:
                    if (!onlyIfCollection_ || typeof(DataItemRFConfiguration.DataItemRFConfigurationIW).Implements<IDataCollection>())
                        tmpDataItem = DataItemRFConfiguration.DataItemRFConfigurationIW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);

                    break;

                // Seventeen RF value ids share this branch. Each entry found comes back with
                // category_ applied and, after the switch, with isUndefined_ applied as well.
                case EDataItem.RFConfigurationValue1:
                case EDataItem.RFConfigurationValue2:
                case EDataItem.RFConfigurationValue3:
                case EDataItem.RFConfigurationValue4:
                case EDataItem.RFConfigurationValue5:
                case EDataItem.RFConfigurationValue6:
                case EDataItem.RFConfigurationValue7:
                case EDataItem.RFConfigurationValue8:
                case EDataItem.RFConfigurationValue9:
                case EDataItem.RFConfigurationValue10:
                case EDataItem.RFConfigurationValue11:
                case EDataItem.RFConfigurationValue12:
                case EDataItem.RFConfigurationValue13:
                case EDataItem.RFConfigurationValue14:
                case EDataItem.RFConfigurationValue17:
                case EDataItem.RFConfigurationValue18:
                case EDataItem.RFConfigurationValue19:
                    {
                        // RFConfigurationValue15 and RFConfigurationValue16 are not listed here,
                        // so they reach the default branch and return null. The listed entries are
                        // read from an RF configuration container created earlier by the
                        // RFConfigurationR or RFConfigurationIW branch.
                        var dataItems = items_.FindAnyOf(EDataItem.RFConfigurationIW, EDataItem.RFConfigurationR) as DataItemContainerInteger;

                        // When neither RF configuration container has been created yet, or the
                        // item found is not a DataItemContainerInteger, every listed RF value id
                        // yields null.
                        if (dataItems != null)
                        {
                            tmpDataItem = dataItems.Find(eDataItemId_);
                            if (tmpDataItem != null)
                                tmpDataItem.Category = category_;
                        }
                        break;
                    }

                // This id is listed explicitly, but like the default case it returns null, so no
                // item is made.
                case EDataItem.WalkbyDayCountDeviceStartFailed: break;
                // Ids not named in any case land here and return null. The caller cannot tell that
                // null apart from a failed conversion or a filtered item.
                default: break;
            }

            // This runs after every branch, so it overrides the Undefined flag that the meter
            // value branches copied from the converted value. The caller's isUndefined_ always
            // wins whenever an item was produced.
            if (tmpDataItem != null)
                tmpDataItem.Undefined = isUndefined_;

            // CreateNewDataItem itself adds nothing to items_. It only reads from items_ and
            // passes its ItemCollection to the constructors and factories.
            return tmpDataItem;
        }

        #endregion Create

        #region CreateStatisticValue

        /// <summary>
        /// Builds one of the 14 month value items from text converted by the DataItemMonthValue
        /// converter into a MeterValueMonth. When that conversion fails, ids 1 to 14 return null.
        /// </summary>
        private static DataItem CreateStatisticValue(DataItemCollection itemCollection_, EDataItem eDataItemId_, DbString valueAsString_, bool isValid_, DataItemCategory category_)
        {
            // TmpDataItem stays null unless the id is 1 to 14 with a MeterValueMonth result, or
            // the id is out of range, which gives a DataItemInvalid.
            DataItem TmpDataItem = null;

            // The converter always comes from DataItemMonthValue and not from the concrete month
            // type, so all fourteen month ids parse their text by the same rules.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(DataItemMonthValue));
            object value = converter.ConvertFrom(valueAsString_);

            // as returns null both for a null result and for any object that is not a
            // MeterValueMonth, so either case leads to a null item for ids 1 to 14.
            MeterValueMonth fieldValue = value as MeterValueMonth;
            // The NotDefinedDateTime default only matters if the value is missing. Every
            // constructor call is guarded by fieldValue != null, so the default never reaches an
            // item.
            var DateTimeValue = TaldetecDateTime.NotDefinedDateTime;

            // fieldValue.DateTime becomes the date argument of whichever month constructor runs
            // below.
            if (fieldValue != null)
                DateTimeValue = fieldValue.DateTime;

            // The switch casts the id to int and matches 1 to 14, so the MonthValue1R to
            // MonthValue14R members must keep the numeric values 1 to 14 for these branches to be
            // reached. Any other id falls to the default branch and yields a DataItemInvalid
            // instead of null.
            switch ((int)eDataItemId_)
            {
                // For example, MonthValue3R with numeric value 3 lands in case 3 and builds
                // DataItemMonthValue3R from the MeterValueMonth's value, decimal places, maximum
                // and date.
                case 1:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue1R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 2:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue2R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 3:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue3R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 4:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue4R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 5:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue5R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 6:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue6R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 7:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue7R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 8:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue8R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 9:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue9R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 10:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue10R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 11:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue11R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 12:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue12R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 13:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue13R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                case 14:
                    if (fieldValue != null)
                        TmpDataItem = new DataItemMonthValue14R(itemCollection_, fieldValue.Value, isValid_, fieldValue.DecimalPlaces, fieldValue.MaxValue, DateTimeValue, category_);
                    break;

                default:
                    // For example, an id of 300 gives "Id 0x012C=00300(...)": the first
                    // placeholder is written in both hex and decimal.
                    var errMsg = string.Format("Id 0x{0:X4}={0:D5}({1} value for creating = {2})", (int)eDataItemId_, eDataItemId_.GetName(), valueAsString_);
                    // The DataItemInvalid carries only the collection and the message; isValid_
                    // and category_ are not applied to it. If it is returned to CreateNewDataItem,
                    // that method still sets its Undefined flag like any other non-null result.
                    TmpDataItem = new DataItemInvalid(itemCollection_, errMsg);
                    break;
            }
            return TmpDataItem;
        }

        #endregion CreateStatisticValue

        #region ValueToTaldetecDateTime

        /// <summary>
        /// Converts text to a TaldetecDateTime and clears isValid_ when there is no converter, the
        /// result is null, or the date reports itself not Valid. It never sets isValid_ to true, so
        /// a flag that came in false stays false.
        /// </summary>
        protected static TaldetecDateTime ValueToTaldetecDateTime(ref bool isValid_, TypeConverter converter_, DbString valueAsDbString_)
        {
            if (converter_ == null)
            {
                isValid_ = false;
                // Returning here means the text is never passed to any converter.
                return null;
            }

            object value;
            TaldetecDateTime fieldDateTime;
            // ConvertFrom gets the DbString object. A converter exception is not caught here and
            // passes through CreateNewDataItem to its caller.
            value = converter_.ConvertFrom(valueAsDbString_);

            // A direct cast is used here: a converter that returns another non-null type throws
            // InvalidCastException instead of marking the value invalid.
            fieldDateTime = (TaldetecDateTime)value;

            // The || short-circuits, so Valid is read only on a non-null date. Both the null case
            // and the not-Valid case clear the flag, and both still return the object unchanged,
            // null or not.
            if (fieldDateTime == null || !fieldDateTime.Valid)
                isValid_ = false;

            // An invalid date is returned rather than being replaced with null, so the branches
            // that build unconditionally store that date together with the cleared flag.
            return fieldDateTime;
        }

        #endregion ValueToTaldetecDateTime
    }
}
