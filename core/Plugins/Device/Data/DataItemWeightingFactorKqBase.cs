/*
 * Abstract base for integer KQ values, with a checker that limits input to 100–5500 and three to
 * four symbols. It supplies the translated name and description and implements IMeasureUnitGet, so
 * derived items report watts as their unit. Unlike the KCHF base, the constructor stores the value
 * unchanged.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using System;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Implements KQ-value data item.
    /// lblKQ_value<br/>
    /// Identifies: KW<br/>
    /// lblKQ_value
    /// </summary>
    [Serializable]
    [IntegerValueCheckerMain(MinValue = 100, MaxValue = 5500, MinSymbols = 3, MaxSymbols = 4, MaskType = EMaskType.Hashes)]
    public abstract class DataItemWeightingFactorKqBase : DataItemInteger, IMeasureUnitGet
    {

        protected DataItemWeightingFactorKqBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_) :
            base(itemCollection_, id_, value_, valid_, category_) { }

        public override string TranslatedName
        {
            get
            {
                //lblKQ_value
                return MultiLangBase<ml>.ml_string(4016, "KQ value");
            }
        }

        public override string Description
        {
            get
            {
                //lblWeightingFactorKqR
                return MultiLangBase<ml>.ml_string(4003, "Specifies the nominal radiator capacity in 'watts'.");
            }
        }

        /// <summary>
        /// Explicit interface getter that also writes the unit text into the inherited MeasureUnit
        /// property. Each read through IMeasureUnitGet therefore refreshes that property from
        /// ml_string before returning the same text.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                //'W'
                string measure = MultiLangBase<ml>.ml_string(4018, "W");
                MeasureUnit = measure;
                return measure;
            }
        }
    }
}
