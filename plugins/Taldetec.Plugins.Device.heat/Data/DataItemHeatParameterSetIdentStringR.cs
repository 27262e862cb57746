using System;
using System.ComponentModel;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// Implements the &lt;ParameterSetIdentString&gt; dataitem with read access.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	public class DataItemHeatParameterSetIdentStringR : Taldetec.Plugins.Device.Data.DataItemParameterSetIdentStringBase, IDataCreator
	{
		#region private constructor

		/// <summary>
		/// Parameterless constructor used only to obtain a creator instance; it has no collection
		/// or value.
		/// </summary>
		private DataItemHeatParameterSetIdentStringR()
			: this(null, null, false, null)
		{
		}

		#endregion // constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="value_">initial memebr value</param>
		/// <param name="isValid_">Initial valid state</param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		public DataItemHeatParameterSetIdentStringR(DataItemCollection itemCollection_, byte[] value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, value_, isValid_, category_)
		{
			SetUIState(DataItem.EUiState.ReadOnly, true);
			FormattedRepresentation = true;
		}
		#region public overriden members

		/// <summary>
		///  Formats the ident string by inserting the prefix "5" in front of its last 16 characters.
		///  The result is left padded to at least 17 characters.
		/// </summary>
		/// <returns>ItemValue as System.String</returns>
		public override string ToString()
		{
			// A base string shorter than 16 characters is taken whole as the tail.
			var ret = base.ToString();
			var len = ret.Length;
			// Example: a 20-character base string "    ABCDEFGHIJKLMNOP" becomes
			// "5ABCDEFGHIJKLMNOP" once the leading blanks are trimmed.
			var lastByte = Math.Min( 16, len );
			string lastB = ret.Substring( len - lastByte, lastByte );
			// Only leading whitespace before the last 16 characters is dropped; that tail is kept
			// as it is.
			string b = ret.Substring( 0, len - lastByte ).TrimStart( );
			ret = b + "5" + lastB;

			// With exactly 16 characters the result already has 17, so the padding changes the
			// result only when it comes out shorter.
			if( len < 17 )
			{
				ret = ret.PadLeft( 17 );
			}
			return ret;
		}
		#endregion // public overriden members

		#region IDataCreator

		/// <summary>
		/// Creates a new equvalent item of this one
		/// </summary>
		/// <param name="dataParams_"></param>
		/// <returns></returns>
		public Taldetec.Api.Data.DataItems.DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem dItem = null;

			// A null conversion result yields a null item, not an item holding an empty value.
			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);
			if (value != null)
			{
				dItem = new DataItemHeatParameterSetIdentStringR(base.ItemCollection, (Byte[])value,
					dataParams_.Valid, dataParams_.Category);
			}
			return dItem;
		}

		#endregion // IDataCreator
	} // class DataItemHeatParameterSetIdentStringR
} // namespace
