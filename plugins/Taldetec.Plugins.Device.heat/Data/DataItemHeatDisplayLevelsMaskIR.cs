/*
 * Read-only integer item holding the display-levels mask. Its value converts to and from text as
 * hex, and it is hidden in the tester. The virtual display-levels item creates one as its
 * RelatedMask, and SetDisplayLevel keeps its value equal to that item's DisplayMask.
 * CreateNewDataItem builds a copy in this item's collection, or returns null when the string does
 * not convert.
 */
using System.ComponentModel;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.FunctionDevice;

namespace Taldetec.Plugins.Device.heat.Data
{
    /// <summary>
    /// ML_ID = 8575
    /// </summary>
    [TypeConverter(typeof(Taldetec.Api.Data.Converters.HexInteger32Converter))]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemHeatDisplayLevelsMaskIR : DataItemInteger, IDataCreator
    {
        public DataItemHeatDisplayLevelsMaskIR()
        : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// The id comes from TaldetecMaster.ID_HEAT_DISPLAYS rather than from EDataItem, unlike the
        /// other items here.
        /// </summary>
        public DataItemHeatDisplayLevelsMaskIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
        : base(itemCollection_, TaldetecMaster.ID_HEAT_DISPLAYS, value_, valid_, category_)
        {
            SetUIState(EUiState.DontCreateWidget, false);  // in Designtab
            SetUIState(EUiState.HideInTester, true);
        }

        public override string TranslatedName
        {
            get { return "Levels Mask"; }
        }

        #region IDataCreator

    
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) //                              itemCollection_, value_, isValid_, category_ 
        {
            DataItem diClone = null;
            DbString   str    = dataParams_.ValueAsString;
            object objValue = ConvertFromString(str);
    
            if (objValue != null)
            {
                // The unboxing cast requires a boxed int from ConvertFromString.
                int val     = (int) objValue;
                diClone     = new DataItemHeatDisplayLevelsMaskIR(ItemCollection, val, dataParams_.Valid, dataParams_.Category);
            }
            return diClone;
        }

        #endregion
   
    }
}
