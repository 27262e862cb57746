/*
 * A concrete device date item that fixes its identifier to EDataItem.DeviceDateWTest and passes
 * the given collection, value, validity flag and category unchanged to DataItemDeviceDateBase,
 * adding no behaviour of its own.
 */
using System;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using Taldetec.Api.Core;

namespace Taldetec.Api.Data.DataItems
{
	[Serializable]
    public class DataItemDeviceDateWConsole : DataItemDeviceDateBase
    { 
        #region Construction & Initialization

        public DataItemDeviceDateWConsole(DataItemCollection itemCollection_
                                          , TaldetecDateTime value_
                                          , bool isValid_
                                          , DataItemCategory category_) 
			: base(itemCollection_, EDataItem.DeviceDateWTest, value_, isValid_, category_)
		{}
		#endregion Construction & Initialization
    }
}
