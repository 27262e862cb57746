using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Attributes;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Editors.heat.DisplayLevels;

namespace Taldetec.Plugins.Device.heat.Data
{

    /// <summary>
    /// <para> ML_ID = 8574</para>
    /// <para> Virtual data item, because does not exist inside the device. 
    /// Related items:
    /// - DataItemHeatDisplayLevelsMaskIR   Heat Displays Mask
    /// - DataItemHeatDisplayLevelsBitsIW   Heat Displays 
    /// </para>
    /// </summary>
    [TypeConverter(typeof(DisplayLevelsConverter))]
    [Editor(typeof(DisplayLevelsEditor), typeof(UITypeEditor))]
    public class DataItemHeatDisplayLevelsVirtual : DataItemInteger, IRelatedDataItem, IDataCreator
    {
        private class TranslateNestedInternal : EnumTranslation<EDisplayLevels>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return new TranslateEnum(TranslateFunct); }
            }
        }

        [Flags]
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EDisplayLevels
        {
            /// <summary>
            /// Level = 0x001
            /// </summary>
            Level0 = 0x01,

            /// <summary>
            /// Level = 0x0002
            /// </summary>
            Level1 = 0x02,

            /// <summary>
            /// Level = 0x0004
            /// </summary>
            Level2 = 0x04,

            /// <summary>
            /// Level = 0x0008
            /// </summary>
            Level3 = 0x08,

            /// <summary>
            /// Level = 0x0010
            /// </summary>
            Level4 = 0x10,

            /// <summary>
            /// Level = 0x0020
            /// </summary>
            Level5 = 0x20,

            /// <summary>
            /// Level = 0x0040
            /// </summary>
            Level6 = 0x40,

            /// <summary>
            /// Level = 0x0080
            /// </summary>
            Level7 = 0x80,

            /// <summary>
            /// Level = 0x0100
            /// </summary>
            Level8 = 0x100,

            /// <summary>
            /// Level = 0x0200
            /// </summary>
            Level9 = 0x200
        }

        private DataItemContainerInteger _bitsContainer;

        /// <summary>
        /// Only bits 0..9, Level0..Level9, are used; higher bits are dropped from the value and the
        /// related mask.
        /// </summary>
        private const int USED_LEVELS_MASK = 1023; // 0x3FF

        public DataItemHeatDisplayLevelsVirtual()
        : this(null, false, USED_LEVELS_MASK, null)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="value_">Are initiated in CreateNewDataItem</param>
        /// <param name="isValid_"></param>
        /// <param name="displayMask_">Are initiated in CreateNewDataItem</param>
        /// <param name="category_"></param>
        public DataItemHeatDisplayLevelsVirtual(DataItemContainerInteger value_, bool isValid_, int displayMask_, DataItemCategory category_)
        : base((value_ == null) ? null : value_.ItemCollection, EDataItem.HEAT_DISPLAY_LEVELS_VIRTUAL, (value_ == null) ? 0 : (value_.ItemValue & displayMask_ & USED_LEVELS_MASK), isValid_, category_)
        {
            _bitsContainer   = value_;
            DisplayMask      = displayMask_;
           
            // Note! not Parent child, must be  Related, because on XmlSave when IR is moved from master to TYPE_DEFAULT_MODE it is xml serialized and deserialized to complex item.
            // So child item can not be its own parent. It must have a target! to make difference it is called "RelatedCopied" instead of RelatedValue
            RelatedMask      = new DataItemHeatDisplayLevelsMaskIR(ItemCollection, displayMask_ & USED_LEVELS_MASK,  isValid_, category_); // cannot use parent= this, because of limitation
        }

        protected override object Clone(int cloneLevel_)
        {
            // Parent is read before cloning; without an owner collection, cloning throws.
            DataItemCollection ownerCol = Parent;

            DataItemHeatDisplayLevelsVirtual diClone = base.Clone(cloneLevel_) as DataItemHeatDisplayLevelsVirtual;

            if (ownerCol != null)
            {
                DataItemContainerInteger diBits = ownerCol.Find(EDataItem.HEAT_DISPLAYS_LEVELS_BITS_IW) as DataItemContainerInteger;
                // The bits container is looked up again from the owner, because a reference held
                // from before is not used here.
                _bitsContainer = diBits;
            }
            else
                throw new NullReferenceException("DataItemHeatDisplayLevelsVirtual.Parent");

            return diClone;
        }

        #region -----------  Value  ------------------
        public override object Value
        {
            set
            {

                // Setting the same value again is a no-op, so the children are pushed to only on a
                // real change.
                if (((int) base.Value != (int) value))
                {
                    base.Value = value;
                    if (_bitsContainer != null)
                    {
                        int val = (int) value;
                        _bitsContainer.UpdateChildren(val);
                    }
                }
            }
        }

        #endregion

        #region Translate

        public static string TranslateFunct(EDisplayLevels value_)
        {
            string strVal = value_.GetName(true); // name from specific enum
            if (strVal.StartsWith("Level", StringComparison.OrdinalIgnoreCase))
            {
                // "Level" has five characters, so "Level7" shows as "7".
                strVal = strVal.Substring(5); // remove the "Level" from the start
            }
            return strVal;
        }

        /// <summary>
        /// <para>Value as string representation </para> 
        /// <para>Override in derived classes to show specific string representation</para>
        /// </summary>
        public override string ToString()
        {
            // Only levels that are both active and allowed by the display mask are listed, joined
            // with ".".
            int intVal = ItemValue & USED_LEVELS_MASK & DisplayMask;
            EDisplayLevels eVal = (EDisplayLevels)intVal;
            string strVal = eVal.Translate(".");
            return strVal;
        }

        public override string TranslatedName
        {
            get { return ml.ml_string(9006, "Activated levels"); }
        }

        public override string Description
        {
            get { return ml.ml_string(9012, "Selection of levels to be shown on the metering device"); }
        }
        #endregion Translate

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItemDependencies dependencies  = dataParams_.DataItemDependencies;

            // The display mask defaults to all ten levels unless the initial UI dependency gives
            // another one.
            DisplayMask = USED_LEVELS_MASK;

            if (dependencies.ContainsKey((int) EDependencyType.INITIAL_UI_DI_TYPE))
                DisplayMask = dependencies[(int) EDependencyType.INITIAL_UI_DI_TYPE];

            _bitsContainer    = (dataParams_.OwnerItems.Find(EDataItem.HEAT_DISPLAYS_LEVELS_BITS_IW)) as DataItemContainerInteger;

            // This clears container bits for levels the new display mask hides, before the new
            // item reads the value.
            ClearLevelBitIf(); // TYPE-CHANGING special case
 
            DataItem diClone  = new DataItemHeatDisplayLevelsVirtual(_bitsContainer, dataParams_.Valid, DisplayMask,  dataParams_.Category);
            return diClone;
        }

        private void ClearLevelBitIf()
        {
            DataItemContainerInteger diBits =  _bitsContainer;
            if (diBits != null)
            {
                int nContainerItemValue         = diBits.ItemValue;
                int nBits;
                bool bChanged = false;
                // The loop covers bits 0..10, one more than the ten used levels.
                for (int i = 0; i <= 10; i++)
                {
                    nBits = 1 << i;

                    if ((DisplayMask & nBits) == 0)
                    {
                        if ((nContainerItemValue & nBits) != 0)
                        {
                            nContainerItemValue &= ~nBits;
                            bChanged = true;
                        }
                    }
                }
                if (bChanged)
                { 
                    diBits.ItemValue        = nContainerItemValue;
                    // InitItemValue is set as well, so the cleared bits count as the starting
                    // state rather than an edit.
                    diBits.InitItemValue    = nContainerItemValue;
                }
            }
        }
        #endregion

        #region IDataItemRelatedValueCopy
        public DataItemInteger RelatedMask
        {
            get;
            private set;
        }

        public int DisplayMask
        {
            get;
            set;
        }

        #endregion
    }
}
