/*
 * Integer item for the percentage share of glycol or brine in the water, edited through
 * GlycolMixRatioEditor. Its unit "%" is supplied through IMeasureUnitGet. CreateNewDataItem always
 * returns a new item in this item's collection. A string that does not convert gives the value 0
 * instead of no item.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Editors.heat;
using Taldetec.Plugins.Editors.heat.GlycolMixRatio;

namespace Taldetec.Plugins.Device.heat.Data
{
    /// <summary>
    /// Share of glycol or brine in the water.
    /// </summary>
    [Serializable]
    [Editor(typeof(GlycolMixRatioEditor), typeof(UITypeEditor))]
    public class DataItemHeatGlycolMixRatio : DataItemInteger, IMeasureUnitGet, IDataCreator
    {
        private DataItemHeatGlycolMixRatio()
            : this(null, 0, false, null)
        {
        }

        public DataItemHeatGlycolMixRatio(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.HEAT_GLYCOL_MIX_RATIO, value_, valid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return MultiLangBase<ml>.ml_string(92, "Share of solar added"); }
        }

        public override string Description
        {
            get { return ml.ml_string(9007, "Share (%) of glycol or brine in the water"); }
        }

        #region IMeasureUnitGet
        /// <summary>
        /// This is an explicit interface implementation, so the unit can be read only through an
        /// IMeasureUnitGet reference.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get { return "%"; }
        }
        #endregion IMeasureUnitGet

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) //                              itemCollection_, value_, isValid_, category_ 
        {
            DbString   str    = dataParams_.ValueAsString;
            object objValue = ConvertFromString(str);
            // 0 is the value used when the string does not convert. The Valid flag from
            // dataParams_ is still passed through unchanged.
            int val         = 0;
            if (objValue != null)
            {
                // The unboxing cast requires ConvertFromString to return a boxed int; any other
                // type throws InvalidCastException.
                val = (int)objValue;
            }
            DataItem diClone = new DataItemHeatGlycolMixRatio(ItemCollection, val, dataParams_.Valid, dataParams_.Category);
            return diClone;
        }
        #endregion IDataCreator
    }
}
