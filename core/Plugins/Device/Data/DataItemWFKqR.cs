/*
 * Declares two read-only KQ data items. DataItemWeightingFactorKqR takes its 100–5500 integer
 * range check, translated texts and watt unit from DataItemWeightingFactorKqBase.
 * DataItemWeightingFactorKqValueIR is a plain hidden integer item with fixed English texts. Each
 * constructor fixes the EDataItem id and then sets the UI state.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data
{
    [Serializable]
	[ReadOnly(true)]
    public class DataItemWeightingFactorKqR : DataItemWeightingFactorKqBase
    {
        /// <summary>
        /// Parameterless path that forwards a null collection, value 0, an invalid flag and a null
        /// category to the public constructor.
        /// </summary>
        private DataItemWeightingFactorKqR() : this(null, 0, false, null)
        { }

        public DataItemWeightingFactorKqR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorKqR, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }
    }
    //------------------------------------------------------------------------------------------------
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemWeightingFactorKqValueIR : DataItemInteger
    {
        private DataItemWeightingFactorKqValueIR() : this(null, 0, false, null)
        { }

        /// <summary>
        /// The value passes straight to DataItemInteger, so the 100–5500 checker on the KQ base is
        /// not attached to this item.
        /// </summary>
        public DataItemWeightingFactorKqValueIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorKqValueIR, value_, valid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Fixed, untranslated name. Unlike the KQ base, no MultiLang text id is used.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return "WeightingFactorKqValue";
            }
        }

        public override string Description
        {
            get
            {
                return "Weighting Factor Kq Value";
            }
        }
    }
}
