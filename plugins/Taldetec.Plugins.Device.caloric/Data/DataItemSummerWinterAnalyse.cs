/*
 * Keeps the summer/winter analyse as integer data items: the bits-coded base stores its value in
 * coded form and converts to and from bit form through
 * DataItemSummerWinterAnalyseBase.BitsToCodedInt and CodedIntToBits, so Value and InitValue hold
 * the coded number while ItemValue and InitItemValue expose bits. Read-only and writable
 * subclasses differ in id and UI state, and the tabbed classes derive from
 * DataItemSummerWinterAnalyseBase instead. Every CreateFromString runs the type's converter on the
 * stored string, returns null when the conversion yields null, and otherwise builds the item, with
 * the tabbed ones then creating their children from the given dependencies.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors.SummerWinter;

namespace Taldetec.Plugins.Device.caloric.Data
{
	/// <summary>
	/// Base class
	/// </summary>
	public abstract class DataItemSummerWinterAnalyseBitsCodedBase : DataItemInteger
	{
		/// <summary>
		/// The incoming value_ is in bit form; it is coded into Value, copied to InitValue, and the
		/// modify flag is cleared so a newly built item does not start out as changed.
		/// </summary>
		protected DataItemSummerWinterAnalyseBitsCodedBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_) :
			base(itemCollection_, id_, value_, valid_, category_)
		{
			Value = DataItemSummerWinterAnalyseBase.BitsToCodedInt(value_);
			InitValue = Value;

			ClearModify();
		}

		public override int ItemValue
		{
			get
			{
				// A null Value reads as 0 bits.
				int v = 0;

				if (null != Value)
				{
					v = DataItemSummerWinterAnalyseBase.CodedIntToBits((int)Value);
				}

				return v;
			}
			set
			{
				// Comparing in bit form first means an unchanged assignment neither rewrites Value
				// nor sets Modified.
				if (ItemValue != value)
				{
					Value = DataItemSummerWinterAnalyseBase.BitsToCodedInt(value);

					Modified = true;
				}
			}
		}

		public override int InitItemValue
		{
			get
			{
				int v = 0;

				if (null != InitValue)
				{
					v = DataItemSummerWinterAnalyseBase.CodedIntToBits((int)InitValue);
				}

				return v;
			}
			protected set
			{
				// Changing the initial value also sets Modified, in the same way as the ItemValue
				// setter.
				if (InitItemValue != value)
				{
					InitValue = DataItemSummerWinterAnalyseBase.BitsToCodedInt(value);

					Modified = true;
				}
			}
		}

		public override string TranslatedName
		{
			// Name and description go through ml.ml_string with a numeric key and an English
			// fallback text.
			get { return ml.ml_string(62, "Summer metering behaviour"); }
		}

		public override string Description
		{
			get { return ml.ml_string(4042, "Summer counting behaviour: Defines whether the metering device works with summer metering."); }
		}

		/// <summary>
		/// Method to override the method ToString() for each DataItem.
		/// </summary>
		public override string ToString()
		{
			int v = (int)Value;

			// If there are no summer months defined...
			if (0x0000 == v)
			{
				return ml.ml_string(86, "No summer months");
			}

			// Start and end month calculating
			int shiftMonth = v / 100 % 100;
			int shiftDay = v % 100;

			// The day numbers shown come from Utils for the first and last month and are printed
			// as two digits next to the short month names.
			int startDay = Utils.GetStartOfMonth(shiftMonth);

			int endDay = Utils.GetEndOfMonth(shiftDay);

			// Return month names
			return string.Format("{0:D2}. {1} - {2:D2}. {3}",
				startDay,
				TaldetecDateTimeFormatHelper.GetMonthNameShort(shiftMonth, null),
				endDay,
				TaldetecDateTimeFormatHelper.GetMonthNameShort(shiftDay, null));
		}
	}

	/// <summary>
	/// This class represents the readonly value of the summer/winter analyse.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	[TypeConverter(typeof(IntegerConverterDropDown))]
	public class DataItemSummerWinterAnalyseBitsCodedR : DataItemSummerWinterAnalyseBitsCodedBase
	{
		public DataItemSummerWinterAnalyseBitsCodedR
		(
			DataItemCollection itemCollection_,
			int value_,
			bool valid_,
			DataItemCategory category_
		)
			: base(itemCollection_, EDataItem.SUMMER_WINTER_ANALYSE_BITS_CODED_R, value_, valid_, category_)
		{
			// Sets the enabled UI state although the class is marked read only.
			SetUIState(EUiState.Enabled, true);
		}

		/// <summary>
		/// The int from the converter goes to the constructor and is therefore treated as bit form
		/// and coded there.
		/// </summary>
		public static DataItemSummerWinterAnalyseBitsCodedR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
		{
			DataItemSummerWinterAnalyseBitsCodedR newDataItem = null;

			var thisType = typeof(DataItemSummerWinterAnalyseBitsCodedR);

			var converter = TypeDescriptor.GetConverter(thisType);
			// GetConverter honours the TypeConverter attribute on the class, so
			// IntegerConverterDropDown parses the string.
			var newVal = converter.ConvertFrom(sValue_);

			if (null != newVal)
			{
				int newValue = (int)newVal;

				newDataItem = new DataItemSummerWinterAnalyseBitsCodedR(icollection_, newValue, isValid_, category_);
			}

			return newDataItem;
		}
	}

	/// <summary>
	/// This class represents the writable value of the summer/winter analyse.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(IntegerConverterDropDown))]
	[Editor(typeof(SummerWinterEditor), typeof(UITypeEditor))]
	public class DataItemSummerWinterAnalyseBitsCodedW : DataItemSummerWinterAnalyseBitsCodedBase
	{
		/// <summary>
		/// Parameterless constructor with id 0, no collection, value 0 and not valid.
		/// </summary>
		private DataItemSummerWinterAnalyseBitsCodedW()
			: base(null, 0, 0, false, null)
		{ }

		public DataItemSummerWinterAnalyseBitsCodedW
		(
		    DataItemCollection itemCollection_,
		    int value_,
		    bool valid_,
		    DataItemCategory category_
		)
			: base(itemCollection_, EDataItem.SUMMER_WINTER_ANALYSE_BITS_CODED_W, value_, valid_, category_)
		{ }

		public static DataItemSummerWinterAnalyseBitsCodedW CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
		{
			DataItemSummerWinterAnalyseBitsCodedW newDataItem = null;

			var thisType = typeof(DataItemSummerWinterAnalyseBitsCodedW);

			var converter = TypeDescriptor.GetConverter(thisType);
			var newVal = converter.ConvertFrom(sValue_);

			if (null != newVal)
			{
				int newValue = (int)newVal;

				newDataItem = new DataItemSummerWinterAnalyseBitsCodedW(icollection_, newValue, isValid_, category_);
			}

			return newDataItem;
		}
	}

	/// <summary>
	/// This class represents the TABBED readonly view of the summer/winter analyse.
	/// </summary>
	[Serializable]
	[Browsable(false)]
	public class DataItemSummerWinterAnalyseIW : DataItemSummerWinterAnalyseBase
	{
		private DataItemSummerWinterAnalyseIW() : this(null, 0, false, null) { }

		public DataItemSummerWinterAnalyseIW
		(
		    DataItemCollection itemCollection_,
		    int value_,
		    bool valid_,
		    DataItemCategory category_
		)
			: base(itemCollection_, EDataItem.SUMMER_WINTER_ANALYSE_I_W, value_, valid_, category_)
		{
			// Hidden in the UI, alongside Browsable(false) on the class.
			SetUIState(EUiState.Visible, false);
		}

		public static DataItemSummerWinterAnalyseIW CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
		{
			DataItemSummerWinterAnalyseIW newDataItem = null;

			var thisType = typeof(DataItemSummerWinterAnalyseIW);

			var converter = TypeDescriptor.GetConverter(thisType);
			var newVal = converter.ConvertFrom(sValue_);

			if (null != newVal)
			{
				int newValue = (int)newVal;

				newDataItem = new DataItemSummerWinterAnalyseIW(icollection_, newValue, isValid_, category_);

				// Children are built only after the item exists and only when conversion
				// succeeded; dependencies_ is passed through as given.
				newDataItem.CreateChildren(dependencies_);
			}

			return newDataItem;
		}
	}

	/// <summary>
	/// This class represents the TABBED readonly value of the summer/winter analyse.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	public class DataItemSummerWinterAnalyseR : DataItemSummerWinterAnalyseBase
	{
		public DataItemSummerWinterAnalyseR
		(
			DataItemCollection itemCollection_,
			int value_,
			bool valid_,
			DataItemCategory category_
		)
			: base(itemCollection_, EDataItem.SUMMER_WINTER_ANALYSE_R, value_, valid_, category_)
		{
			SetUIState(EUiState.Enabled, true);
		}

		public static DataItemSummerWinterAnalyseR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
		{
			DataItemSummerWinterAnalyseR newDataItem = null;

			var thisType = typeof(DataItemSummerWinterAnalyseR);

			var converter = TypeDescriptor.GetConverter(thisType);
			var newVal = converter.ConvertFrom(sValue_);

			if (null != newVal)
			{
				int newValue = (int)newVal;

				newDataItem = new DataItemSummerWinterAnalyseR(icollection_, newValue, isValid_, category_);

				// As in the hidden variant, children are created from dependencies_ right after
				// construction.
				newDataItem.CreateChildren(dependencies_);
			}

			return newDataItem;
		}
	}
}
