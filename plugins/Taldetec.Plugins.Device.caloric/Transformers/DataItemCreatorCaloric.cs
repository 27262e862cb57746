/*
 * Builds a caloric data item object from a numeric id and the value's string form. The static
 * factory casts the id to EDataItem and builds a fixed set of caloric-specific ids itself through
 * each type's CreateFromString. Every other id goes to the base CreateNewDataItem. When
 * onlyIfCollection_ is true, a caloric item is built only if its type implements IDataCollection.
 * A null result is replaced by a DataItemInvalid that describes the id and input value; otherwise
 * the undefined flag is copied onto the new item.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Transformers;

namespace Taldetec.Plugins.Device.caloric.Transformers
{
    /// <summary>
    /// Extends the base creator so that caloric ids are intercepted before the base factory sees
    /// them.
    /// </summary>
    public class DataItemCreatorCaloric : DataItemCreator
    {
        /// <summary>
        /// Never returns null. isHidden_ and isReadOnly_ only reach the base factory in the default
        /// branch; the caloric branches ignore them, and only some of them pass dependencies_ on.
        /// </summary>
        public static DataItem CreateNewDataItemCaloric(int id_, DbString valueAsString_, bool isValid_, bool isUndefined_, bool isHidden_, bool isReadOnly_, DeviceDataItemsSet items_, DataItemCategory category_, DataItemDependencies dependencies_, bool onlyIfCollection_ = false)
        {
            // The cast does no range check, so an int with no named enum member still falls
            // through to the default branch.
            EDataItem id = (EDataItem)id_;
            DataItem item = null;

            switch (id)
            {
            // Overloading modules
                case EDataItem.ActualCutoffDateIW:
                    // This IW id is served by DataItemActualCutoffDateW's CreateFromString, so it
                    // never reaches the base factory.
                    Type typeACiw = typeof(DataItemActualCutoffDateW);
                    // Same guard in every case: with onlyIfCollection_ false the item is always
                    // built; with it true and a type that does not implement IDataCollection, item
                    // stays null and becomes a DataItemInvalid below.
                    if (!onlyIfCollection_ || typeACiw.Implements<IDataCollection>())
                    {
                        item = DataItemActualCutoffDateW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_);
                    }
                    break;

            // Caloric implementations
                case EDataItem.ErrorCodeR:
                    Type typeECr = typeof(DataItemCaloricErrorCodeR);
                    if (!onlyIfCollection_ || typeECr.Implements<IDataCollection>())
                    {
                        // The error code, cutoff date and both bits-coded items are built without
                        // dependencies_.
                        item = DataItemCaloricErrorCodeR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_);
                    }
                    break;
                case EDataItem.DeviceConfigurationR:
                    Type typeDCr = typeof(DataItemCaloricDeviceConfigurationR);
                    if (!onlyIfCollection_ || typeDCr.Implements<IDataCollection>())
                    {
                        // Device configuration, algorithm and summer/winter analyse items get
                        // dependencies_ passed to their factory.
                        item = DataItemCaloricDeviceConfigurationR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.DeviceConfigurationIW:
                    Type typeDCiw = typeof(DataItemCaloricDeviceConfigurationIW);
                    if (!onlyIfCollection_ || typeDCiw.Implements<IDataCollection>())
                    {
                        item = DataItemCaloricDeviceConfigurationIW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.AlgorithmSettingsR:
                    Type typeAS = typeof(DataItemAlgorithmSettingsR);
                    if (!onlyIfCollection_ || typeAS.Implements<IDataCollection>())
                    {
                        item = DataItemAlgorithmSettingsR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.AlgorithmSettingsIR:
                    Type typeASir = typeof(DataItemAlgorithmSettingsIR);
                    if (!onlyIfCollection_ || typeASir.Implements<IDataCollection>())
                    {
                        item = DataItemAlgorithmSettingsIR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.AlgorithmSettingsW:
                    Type typeASW = typeof(DataItemAlgorithmSettingsW);
                    if (!onlyIfCollection_ || typeASW.Implements<IDataCollection>())
                    {
                        item = DataItemAlgorithmSettingsW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.AlgorithmControlR:
                    Type typeACr = typeof(DataItemAlgorithmControlR);
                    if (!onlyIfCollection_ || typeACr.Implements<IDataCollection>())
                    {
                        item = DataItemAlgorithmControlR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.AlgorithmControlIR:
                    Type typeACir = typeof(DataItemAlgorithmControlIR);
                    if (!onlyIfCollection_ || typeACir.Implements<IDataCollection>())
                    {
                        item = DataItemAlgorithmControlIR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.SummerWinterAnalyseR:
                    Type typeSWAr = typeof(DataItemSummerWinterAnalyseR);
                    if (!onlyIfCollection_ || typeSWAr.Implements<IDataCollection>())
                    {
                        item = DataItemSummerWinterAnalyseR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.SummerWinterAnalyseIW:
                    Type typeSWAiw = typeof(DataItemSummerWinterAnalyseIW);
                    if (!onlyIfCollection_ || typeSWAiw.Implements<IDataCollection>())
                    {
                        item = DataItemSummerWinterAnalyseIW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_, dependencies_);
                    }
                    break;
                case EDataItem.SummerWinterAnalyseBitsCodedR:
                    Type typeSWABCr = typeof(DataItemSummerWinterAnalyseBitsCodedR);
                    if (!onlyIfCollection_ || typeSWABCr.Implements<IDataCollection>())
                    {
                        item = DataItemSummerWinterAnalyseBitsCodedR.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_);
                    }
                    break;
                case EDataItem.SummerWinterAnalyseBitsCodedW:
                    Type typeSWABCw = typeof(DataItemSummerWinterAnalyseBitsCodedW);
                    if (!onlyIfCollection_ || typeSWABCw.Implements<IDataCollection>())
                    {
                        item = DataItemSummerWinterAnalyseBitsCodedW.CreateFromString(valueAsString_, items_.ItemCollection, isValid_, category_);
                    }
                    break;

                default:
                    // All flags, including onlyIfCollection_, are forwarded unchanged, so the base
                    // decides by the same rule.
                    item = CreateNewDataItem(id, valueAsString_, isValid_, isUndefined_, isHidden_, isReadOnly_, items_, category_, dependencies_, onlyIfCollection_);
                    break;
            }

            // Covers a skipped collection check, a null from a factory and a null from the base.
            // For example, id_ = 300 gives text starting "Id 0x012C=00300(", followed by the enum
            // name and the input string. The undefined flag is not applied to this invalid item.
            if (item == null)
            {
                string itemValueTemp = string.Format("Id 0x{0:X4}={0:D5}({1} value for creating = {2})", id_, id.GetName(true), valueAsString_);
                item = new DataItemInvalid(items_.ItemCollection, itemValueTemp, null);
            }
            else
            {
                // The CreateFromString calls take no undefined flag, so it is set here after
                // construction, for base-created items as well.
                item.Undefined = isUndefined_;
            }
            return item;
        }
    }
}
