using System.Collections.Generic;
using System.Text;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Export.BusinessObjects.Common;

namespace Taldetec.Plugins.Export.Rep
{
	internal static class RepFormatFunctions
	{
		/// <summary>
		/// Joins the values with tabs and no trailing tab. For example ["a","b","c"] gives
		/// "a\tb\tc". A null or empty list gives an empty string.
		/// </summary>
		internal static string CreateRepLine( IList<string> repLineInformations_ )
		{
			var result = string.Empty;
			if ( repLineInformations_ != null )
			{
				var resultBuilder = new StringBuilder( result );
				int cnt =0;
				foreach ( var columnInfo in repLineInformations_ )
				{
					cnt++;
					resultBuilder.Append( columnInfo );

					if (cnt < repLineInformations_.Count)
					{
                        resultBuilder.Append( "\t" );
					}

					// The string is rebuilt on every iteration; only the final value matters.
					result = resultBuilder.ToString();
				}
			}
			return result;
		}

		/// <summary>
		/// Return the formatted date of the data item, or invalidUnknown_ if it is missing or invalid
		/// </summary>
		internal static string GetRepEntryDate( EDataItem dataId_, int logicalDevNum_, DeviceDataItemsSet devData_, string invalidUnknown_ )
		{
			// A missing item, or one that is not a value item, becomes null and yields the
			// placeholder.
			var diVal = devData_.Find( dataId_, logicalDevNum_ ) as DataItemValueBase;
			return GetRepEntryDate( diVal, logicalDevNum_, devData_, invalidUnknown_ );
		}

		/// <summary>
		/// Return the formatted date of the data item, or invalidUnknown_ if it is missing or invalid
		/// </summary>
		internal static string GetRepEntryDate( DataItemValueBase diVal_, int logicalDevNum_, DeviceDataItemsSet devData_, string invalidUnknown_ )
		{
			// Only valid date-time items are formatted; any other item type gives the placeholder,
			// even if it holds a value.
			var valueDateTime = diVal_ as DataItemDateTime;
			if ( valueDateTime == null || !valueDateTime.Valid )
			{
				return invalidUnknown_;
			}
		    var date = valueDateTime.ItemValue;
		    return DataFormatFunctions.FormatDate( date, invalidUnknown_,
		                                           invalidUnknown_ );
		}

		/// <summary>
		/// Return the formatted time of the data item, or invalidUnknown_ if it is missing or invalid
		/// </summary>
		internal static string GetRepEntryTime( EDataItem dataId_, int logicalDevNum_, DeviceDataItemsSet devData_, string invalidUnknown_ )
		{
			var diVal = devData_.Find( dataId_, logicalDevNum_ ) as DataItemValueBase;
			return GetRepEntryTime( diVal, logicalDevNum_, devData_, invalidUnknown_ );
		}

		/// <summary>
		/// Return the formatted time of the data item, or invalidUnknown_ if it is missing or invalid
		/// </summary>
		internal static string GetRepEntryTime( DataItemValueBase diVal_, int logicalDevNum_, DeviceDataItemsSet devData_, string invalidUnknown_ )
		{
			// The same rule applies as for dates: only a valid date-time item gives a time, and
			// anything else gives the placeholder.
			var valueDateTime = diVal_ as DataItemDateTime;
			if ( valueDateTime == null || !valueDateTime.Valid)
			{
				return invalidUnknown_;
			}
            var date = valueDateTime.ItemValue;
            return DataFormatFunctions.FormatTime(date, invalidUnknown_, invalidUnknown_);
		}

	}
}
