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
	/// <summary>
	/// Read-only installation time. The value is a full TaldetecDateTime, but only its time part is
	/// shown.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	public class DataItemInstallationTimeIR : DataItemDateTime, IDataCreator
	{
		private DataItemInstallationTimeIR()
			: this(null, TaldetecDateTime.GetEmpty(), false, null)
		{ }

		public DataItemInstallationTimeIR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.InstallationTime, value_, isValid_, category_)
		{
			SetUIState(EUiState.Invisible,false);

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
                return "Installation Time";
			}
		}

		/// <summary>
		/// Shown as a zero-padded HH:MM:SS string, for example 7:05:09 becomes "07:05:09". If the
		/// value is not a TaldetecDateTime, the base text is used.
		/// </summary>
		public override string ToString()
		{
			string retVal = base.ToString();
			TaldetecDateTime val = this.Value as TaldetecDateTime;
			if (val != null)
			{
				retVal = string.Format("{0:D2}:{1:D2}:{2:D2}",
										  val.Hour, val.Minute, val.Second);
			}
			return retVal;
		}

		/// <summary>
		/// Returns null when the stored text does not convert.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
			DbString val = dataParams_.ValueAsString;
			Object valuObj = this.ConvertFromString(val);
            if (valuObj != null)
			{
				retVal = new DataItemInstallationTimeIR(ItemCollection, ((TaldetecDateTime)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
