/*
 * Abstract base for device date items. The constructor passes everything unchanged to
 * DataItemDateTime, and two display properties are overridden so the item shows its raw name and a
 * fixed description, unless a subclass overrides them again.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using Taldetec.Api.Core;

namespace Taldetec.Api.Data.DataItems
{
	[Serializable]
	public abstract class DataItemDeviceDateBase : DataItemDateTime
	{
		#region Construction & Initialization

		/// <summary>
		/// The constructor adds no state of its own, so a subclass such as
		/// DataItemDeviceDateWConsole can fix the id by passing a constant.
		/// </summary>
		protected DataItemDeviceDateBase(DataItemCollection itemCollection_
                                       , EDataItem id_
                                       , TaldetecDateTime value_
                                       , bool isValid_
                                       , DataItemCategory category_) 
			: base(itemCollection_, id_, value_, isValid_, category_)
		{ }

		#endregion Construction & Initialization

        #region Properties
        /// <summary>
        /// The name is returned untranslated.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return this.Name;
            }
            
        }

        public override string Description
        {
            get
            {
                // This is a fixed English string with no translation, like TranslatedName.
                return "Device Date";
            }
        }


        #endregion Properties

    }
}
