/*
 * Declares the write-side data items for a sabotage detection delay, an installation location id
 * and several weighting factors. Each class fixes its EDataItem identifier in the base constructor
 * call. Each also has a private parameterless constructor that chains to the public one with a
 * null collection, a zero value, an invalid state and a null category. Most constructors set
 * IgnoreLength right after base construction, while DataItemWeightingFactorKqIW clears ReadOnly
 * instead. The two IDataCreator classes build a fresh instance of their own type from a string
 * value and return null when the string does not convert.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.DataW
{
    #region DataItemSabotageDetectionDelayW
    /// <summary>
    /// Customized int data item (range check and unit)
    /// </summary>
    [Serializable]
    [IntegerValueCheckerMainAttribute(MinValue = 0, MaxValue = 255)]
    public class DataItemSabotageDetectionDelayW : DataItemInteger, IMeasureUnitGet
    {
        #region private constructors
        /// <summary>
        /// Chains with value 0, which lies inside the 0..255 range declared by the class attribute.
        /// </summary>
        private DataItemSabotageDetectionDelayW() : this(null, 0, false, null)
        { }
        #endregion

        #region public constructors
        /// <summary>
        /// Binds the item to EDataItem.SabotageDetectionDelayW; the value limits come only from the
        /// class attribute, not from this constructor.
        /// </summary>
        public DataItemSabotageDetectionDelayW(DataItemCollection itemCollection_,
                                               int                value_,
                                               bool               isValid_,
                                               DataItemCategory   category_)
            : base(itemCollection_, EDataItem.SabotageDetectionDelayW, value_, isValid_, category_)
        {}
        #endregion

        #region public properties

        /// <summary>
        /// Name of the data item.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                // MeasureUnit here binds to a member reachable on the class itself. The explicit
                // IMeasureUnitGet implementation below is reachable only through an interface
                // reference, so it is not what this name resolves to.
                return string.Format("Sabotage Detection Delay ({0})", MeasureUnit);
            }
        }

        /// <summary>
        /// Data item description.
        /// </summary>
        public override string Description
        {
            get
            {
                // The range stated in this text repeats the attribute limits, so both have to
                // change together.
                return @"The time between the turn on the normal operation (see SabotageEndSleepmodDelay) and the arming the sabotage contact. Valid value 0..255";
            }
        }

        /// <summary>
        /// Explicit implementation: callers get this unit only when they hold the item as
        /// IMeasureUnitGet.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                return "½ s";
            }
        }
        #endregion
    }
    #endregion
    #region DataItemInstallationLocationIdW
    /// <summary>
    /// Unlike the sabotage item, this one also implements IDataCreator, so new instances can be
    /// built from string input.
    /// </summary>
    [Serializable]
    public class DataItemInstallationLocationIdW : DataItemInstallationLocationIdBase, IDataCreator
    {
        #region private constructors
        /// <summary>
        /// Gives a parameterless constructor with the same default arguments as the other items in
        /// this file.
        /// </summary>
        private DataItemInstallationLocationIdW() : this(null, 0, false, null)
        { }
        #endregion

        #region public constructors
        public DataItemInstallationLocationIdW(DataItemCollection itemCollection_,
                                               int                value_,
                                               bool               isValid_,
                                               DataItemCategory   category_)
            : base(itemCollection_, EDataItem.InstallationLocationIdW, value_, isValid_, category_)
        {
            // Set after the base constructor has run, so it takes effect over any IgnoreLength
            // setting made during base construction.
            SetUIState(EUiState.IgnoreLength, true);
        }
        #endregion
        #region public methods

        /// <summary>
        /// Creates a new DataItem of type DbInteger for writing to device.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString na = dataParams_.ValueAsString;
            // ConvertFromString is inherited. A null result means the text did not convert, and
            // this method then returns null.
            object o = ConvertFromString(na);
            if (o != null)
            {
                // The unboxing cast needs ConvertFromString to return a boxed int. The new item
                // shares this item's collection but takes its validity and category from the
                // parameters.
                result = new DataItemInstallationLocationIdW(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
        #endregion
    }
    #endregion
    #region DataItemWeightingFactorKqW

    [Serializable]
    public class DataItemWeightingFactorKqW : DataItemWeightingFactorKqBase
    {
        #region private constructors
        /// <summary>
        /// Same chaining pattern as the other items: null collection, value 0, not valid and no
        /// category.
        /// </summary>
        private DataItemWeightingFactorKqW() : this(null, 0, false, null)
        { }
        #endregion

        #region public constructors
        public DataItemWeightingFactorKqW(DataItemCollection itemCollection_,
                                              int                value_,
                                              bool               isValid_,
                                              DataItemCategory   category_)
            : base(itemCollection_, EDataItem.WeightingFactorKqW, value_, isValid_, category_)
        {
            // The Kq item ignores length checks like most write items here.
            SetUIState(EUiState.IgnoreLength, true);
        }
        #endregion
    }

    #endregion
    #region DataItemWeightingFactorKqIW
    [Serializable]
    public class DataItemWeightingFactorKqIW : DataItemWeightingFactorKqBase, IDataCreator
    {
        #region private constructors
        private DataItemWeightingFactorKqIW() : this(null, 0, false, null)
        { }
        #endregion

        #region public constructors
        public DataItemWeightingFactorKqIW(DataItemCollection itemCollection_,
                                               int                value_,
                                               bool               isValid_,
                                               DataItemCategory   category_)
            : base(itemCollection_, EDataItem.WeightingFactorKqIW, value_, isValid_, category_)
        {
            // Clears ReadOnly instead of setting IgnoreLength, which leaves this item editable
            // whatever the base class set.
            SetUIState(EUiState.ReadOnly, false);
        }
        #endregion
        #region public methods

        /// <summary>
        /// Creates a new DataItem of type DbInteger for writing to device.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString na = dataParams_.ValueAsString;
            // Conversion works as in the installation location item; null text conversion yields a
            // null result.
            object o = ConvertFromString(na);
            if (o != null)
            {
                var dictVal = (int)o;
                // The same boxed-int requirement applies; the converted value is copied into a
                // fresh DataItemWeightingFactorKqIW.
                result = new DataItemWeightingFactorKqIW(ItemCollection, dictVal, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
        #endregion
    }
    #endregion
    #region DataItemWeightingFactorKchfW

    [Serializable]
    public class DataItemWeightingFactorKchfW : DataItemWeightingFactorKchfBase
    {
        #region private constructors
        /// <summary>
        /// The double literal matches the double value parameter of the public constructor; the Kq
        /// items use an int.
        /// </summary>
        private DataItemWeightingFactorKchfW() : this(null, 0.0, false, null)
        { }
        #endregion

        #region public constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="itemCollection_">Item collection which holds this item.</param>
        /// <param name="value_">Initial value.</param>
        /// <param name="isValid_">True: initial value is valid.</param>
        /// <param name="category_">Category for this item.</param>
        public DataItemWeightingFactorKchfW(DataItemCollection itemCollection_,
                                            double             value_,
                                            bool               isValid_,
                                            DataItemCategory   category_)
            : base(itemCollection_, EDataItem.WeightingFactorKchfW, value_, isValid_, category_)
        {
            // Same IgnoreLength rule as the other weighting factor write items.
            SetUIState(EUiState.IgnoreLength, true);
        }
        #endregion
    }

    #endregion
    #region DataItemWeightingFactorKcW
    /// <summary>
    /// RelatedTo links this item to EDataItem.WeightingFactorKchW, while the constructor below
    /// registers it as EDataItem.WeightingFactorKcW.
    /// </summary>
    [Serializable]
    [RelatedTo(EDataItem.WeightingFactorKchW)]
    public class DataItemWeightingFactorKcW : DataItemWeightingFactorKcBase
    {
        #region private constructors
        private DataItemWeightingFactorKcW() : this(null, 0.0, false, null)
        { }
        #endregion
        #region public constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="itemCollection_">Item collection which holds this item.</param>
        /// <param name="value_">Initial value.</param>
        /// <param name="isValid_">True: initial value is valid.</param>
        /// <param name="category_">Category for this item.</param>
        public DataItemWeightingFactorKcW(DataItemCollection itemCollection_,
                                           double value_,
                                           bool isValid_,
                                           DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorKcW, value_, isValid_, category_)
        {
            // Set after base construction, as in the other weighting factor items.
            SetUIState(EUiState.IgnoreLength, true);
        }

        #endregion
    }

    #endregion
}
