/*
 * Defines the August item of the per-month summer/winter set, handing SUMMER_WINTER_BIT_08 and the
 * caller's bit position to DataItemBitSummerWinter and giving a fixed name and description.
 */
using System.Drawing.Design;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsSummerWinterAnalyse
{
	/// <summary>
	/// DataItemBitSummerWinter08 represents the August bit of the summer/winter analyse. Parameter is an enumeration of SUMMER/WINTER.
	/// </summary>
	[System.Serializable]
    [System.ComponentModel.Editor(typeof(Taldetec.Data.Editors.CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
	public class DataItemBitSummerWinter08 : DataItemBitSummerWinter
	{
		/// <summary>
		/// Chains to the enum overload with no collection, bit position 0, Summer, invalid and no
		/// category.
		/// </summary>
		private DataItemBitSummerWinter08() : this(null, 0, EValue.Summer, false, null) {}
		
		public DataItemBitSummerWinter08
		(
			DataItemCollection itemCollection_,
			int bitPosition_,
			EValue value_,
			bool valid_,
			DataItemCategory category_
		)
			: 
			base(itemCollection_, EDataItem.SUMMER_WINTER_BIT_08, bitPosition_, value_, valid_, category_)
		{ }

		/// <summary>
		/// Maps true to Summer and false to Winter before calling the base constructor.
		/// </summary>
		public DataItemBitSummerWinter08
		(
			DataItemCollection itemCollection_,
			int bitPosition_,
			bool value_,
			bool valid_,
			DataItemCategory category_
		)
			: 
			base(itemCollection_, EDataItem.SUMMER_WINTER_BIT_08, bitPosition_, value_ ? EValue.Summer : EValue.Winter, valid_, category_)
		{ }

		public override string TranslatedName
		{
			get { return "August"; }
		}

		public override string Description
		{
			get 
			{
				string desc = TranslatedName;

				// Only a Winter value says winter; any other value yields for example "August is
				// summer month".
				string val = string.Format("{0} is {1} month", TranslatedName, (ItemValue == (int) EValue.Winter) ? "winter" : "summer");
				
				return val;
			}
		}
	}
}
