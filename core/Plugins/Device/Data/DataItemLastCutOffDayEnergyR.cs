/*
 * A read-only HCA data item for the energy on the last cut-off day, keyed by
 * EDataItem.LastCutOffDayEnergy. Its translated name is the base Name, and its description is a
 * fixed English string.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
	public class DataItemLastCutOffDayEnergyR : DataItemHCA
    {
        private DataItemLastCutOffDayEnergyR()
            : base(null, 0, 0, false, null, 0, 0)
        { }

        /// <summary>
        /// The argument order differs from the base constructor, which takes the category ahead of
        /// the decimal places and the maximum value.
        /// </summary>
        public DataItemLastCutOffDayEnergyR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastCutOffDayEnergy, value_, isValid_, category_, decimalPlaces_, maxValue_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
				return base.Name;
			}
		}

		public override string Description
		{
			get
			{
				return "Device LastCutOffDayEnergy";
			}
		}
	}
}
