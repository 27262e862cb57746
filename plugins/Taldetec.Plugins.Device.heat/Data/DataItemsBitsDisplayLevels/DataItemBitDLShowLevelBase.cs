/*
 * Base for the display-level on/off bits. It keeps a level index beside the bit position and turns
 * that index into the item's display name; each subclass passes a fixed id and level.
 */
using System;
using System.ComponentModel;
using Taldetec.Data.DevExEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.heat.Data.DataItemsBitsDisplayLevels
{
    [Serializable]
    [Editor(typeof(CheckEditEnum), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitDLShowLevelBase : DataItemBitOnOff
    {
        #region Constructor

        /// <summary>
        /// The level is stored separately from bitPosition_, so the shown name does not depend on
        /// where the bit sits.
        /// </summary>
        protected DataItemBitDLShowLevelBase(DataItemCollection itemCollection_, EDataItem id_, int level_, int bitPosition_, 
            bool value_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, id_, bitPosition_, 
        value_, isValid_, category_)
        {
            Level = level_;
        }

        /// <summary>
        /// Maps Level to fixed English text, for example level 6 gives "Month values Cold".
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                // Levels outside 0 to 9 keep this fallback text.
                string descr = CommonTexts.Unknown;
                switch (Level)
                {
                    case 0:
                        descr = "Current consumption";
                        break;
                    case 1:
                        descr = "Yearly consumption";
                        break;
                    case 2:
                        descr = "Current values";
                        break;
                    case 3:
                        descr = "Parameter";
                        break;
                    case 4:
                        descr = "Connections";
                        break;
                    case 5:
                        descr = "Month values Warmth";
                        break;
                    case 6:
                        descr = "Month values Cold";
                        break;
                    case 7:
                        descr = "Month values Imp1";
                        break;
                    case 8:
                        descr = "Month values Imp2";
                        break;
                    case 9:
                        descr = "Maximum values";
                        break;
                }
                return descr;
            }
        }

        /// <summary>
        /// Set only by the constructor, so the name cannot change after creation.
        /// </summary>
        public int Level
        {
            get;
            private set;
        }

        #endregion
    }
}
