/*
 * The abstract base for error-code data items whose value is an EErrCode set, keyed by
 * EDataItem.ErrCode. Allowed codes, their mask and all text translation are delegated to the
 * ErrCodeTranslatorBase held in ErrCodeTranslator. The constructor substitutes a default instance
 * when no translator is given. Every GetTranslatedEnumText overload and every explicit interface
 * member ends in the translator's GetTranslatedTextLines or GetTranslatedStatusText. Where the API
 * returns only text, the line count is discarded. Subclasses can override the virtual allowed-code
 * list and default value to change what is included and what is fallen back to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	public abstract class DataItemErrorCodeBase : DataItemEnum, IDataEnumTranslate<EErrCode>, IDataEnumConverterInclude<EErrCode>, IErrCodeTranslator
	{
		private const EErrCode CDefaultErrCode = EErrCode.NoError;

		/// <summary>
		/// Every allowed-code query and every translation member dereferences this, so a subclass
		/// that reassigns it through the protected setter must not set it to null.
		/// </summary>
		public ErrCodeTranslatorBase ErrCodeTranslator { get; protected set; }

        public virtual EErrCode MaskAllowedErrCodes
        {
			get { return this.ErrCodeTranslator.MaskAllowedErrCodes; }
        }

        public virtual List<EErrCode> AllowedErrCodes
        {
			get { return this.ErrCodeTranslator.AllowedErrCodes; }
        }

        /// <summary>
        /// The fallback used when a boxed Enum cannot be read as an EErrCode. Both IDataEnum
        /// interfaces also report it as the default value.
        /// </summary>
        public virtual EErrCode ErrCodeDefaultValue
        {
            get { return EErrCode.NoError; }
        }

		/// <summary>
		/// Passes no translator, so the constructor below creates a default ErrCodeTranslatorBase;
		/// the item starts as an invalid NoError.
		/// </summary>
		protected DataItemErrorCodeBase ()
			: this(null, null, EErrCode.NoError, false, null)
		{ }

		protected DataItemErrorCodeBase (ErrCodeTranslatorBase errCodeTranslator_, DataItemCollection itemCollection_, EErrCode eErrCodes_, bool isValid_, DataItemCategory category_)
             : base(itemCollection_, EDataItem.ErrCode, eErrCodes_, isValid_, category_)
        {
			// Set here so that the explicit IDataEnum.EnumType member reports EErrCode.
			this.EnumType = typeof(EErrCode);

            if (errCodeTranslator_ == null)
            {
                // allowed by default
                errCodeTranslator_ = new ErrCodeTranslatorBase();
            }
            this.ErrCodeTranslator = errCodeTranslator_;
        }

		public override string ToString ()
		{
			// ItemValue is cast to uint and then to EErrCode, so the debug text reflects the
			// stored numeric flags.
			uint u32ErrCodes = (uint)ItemValue;
            EErrCode eErrCodes = (EErrCode)u32ErrCodes;

			return ErrCode.ToDebugString(eErrCodes);
		}

		System.Type IDataEnum.EnumType
		{
			get { return base.EnumType; }
		}

		/// <summary>
		/// Defaults to the translator's AllowedErrCodes. The non-generic interface member below
		/// boxes each entry as Enum.
		/// </summary>
		public virtual List<EErrCode> EnumValuesToInclude
		{
			get { return this.AllowedErrCodes; }
		}

        List<Enum> IDataEnumConverterInclude.EnumValuesToInclude
		{
            get { return this.EnumValuesToInclude.ConvertAll<Enum> ((EErrCode eErrCode_)=>(Enum) eErrCode_); }
		}

        EErrCode IDataEnum<EErrCode>.EnumDefaultValue
        {
            get { return this.ErrCodeDefaultValue; }
        }

        Enum IDataEnum.EnumDefaultValue
        {
            get { return (Enum) this.ErrCodeDefaultValue; }
        }

		/// <summary>
		/// Hands the code set to the translator and throws away the number of text lines it
		/// reports. The null culture default is passed on as is.
		/// </summary>
		public virtual string GetTranslatedEnumText (EErrCode errCodes_, CultureInfo culture_=null)
        {
            int numLines;
            return ErrCodeTranslator.GetTranslatedTextLines(errCodes_, out numLines, culture_);
        }

		string IDataEnumTranslate<EErrCode>.GetTranslatedEnumText (EErrCode errCodes_, CultureInfo culture_)
        {
            return this.GetTranslatedEnumText (errCodes_, culture_);
        }

		public virtual string GetTranslatedEnumText (Enum enumErrCodes_, CultureInfo culture_=null)
		{
			// Reads the boxed enum as an EErrCode and falls back to ErrCodeDefaultValue (NoError
			// unless overridden) when it cannot.
			EErrCode errCodes = enumErrCodes_.GetEnumValue<EErrCode> (this.ErrCodeDefaultValue, true);

			return this.GetTranslatedEnumText (errCodes, culture_);
		}

		string IDataEnumTranslate.GetTranslatedEnumText (Enum enumErrCodes_, CultureInfo culture_)
		{
			return this.GetTranslatedEnumText (enumErrCodes_, culture_);
		}

		/// <summary>
		/// Passes the raw int to the translator without first converting it to EErrCode as the Enum
		/// overload does.
		/// </summary>
		public virtual string GetTranslatedEnumText (int iErrCodes_, CultureInfo culture_)
        {
            int numLines;
            string retVal = ErrCodeTranslator.GetTranslatedTextLines(iErrCodes_, out numLines, culture_);
			return retVal;
        }

		string IDataEnumTranslate.GetTranslatedEnumText (int iErrCodes_, CultureInfo culture_)
		{
			return this.GetTranslatedEnumText (iErrCodes_, culture_);
		}

		#region IErrCodeTranslator
		/// <summary>
		/// Each explicit IErrCodeTranslator member forwards unchanged to ErrCodeTranslator, so this
		/// item can be used wherever a translator is expected.
		/// </summary>
		string IErrCodeTranslator.GetTranslatedTextLines(Enum enumErrCodes_, out int numLines_, CultureInfo culture_)
        {
            return ErrCodeTranslator.GetTranslatedTextLines(enumErrCodes_, out numLines_, culture_);
        }
        string IErrCodeTranslator.GetTranslatedTextLines(ulong ui64ErrCodes_, out int numLines_, CultureInfo culture_)
        {
            return ErrCodeTranslator.GetTranslatedTextLines(ui64ErrCodes_, out numLines_, culture_);
        }
        string IErrCodeTranslator.GetTranslatedTextLines(long i64ErrCodes_, out int numLines_, CultureInfo culture_)
        {
            return ErrCodeTranslator.GetTranslatedTextLines(i64ErrCodes_, out numLines_, culture_);
        }
        string IErrCodeTranslator.GetTranslatedStatusText(Enum enumErrCodes_, CultureInfo culture_=null)
        {
            return ErrCodeTranslator.GetTranslatedStatusText(enumErrCodes_, culture_);
        }
        string IErrCodeTranslator.GetTranslatedStatusText(ulong ui64ErrCodes_, CultureInfo culture_)
        {
            return ErrCodeTranslator.GetTranslatedStatusText(ui64ErrCodes_, culture_);
        }
        string IErrCodeTranslator.GetTranslatedStatusText(long i64ErrCodes_, CultureInfo culture_)
        {
            return ErrCodeTranslator.GetTranslatedStatusText(i64ErrCodes_, culture_);
        }
		#endregion IErrCodeTranslator

		public override string TranslatedName
		{
			get
			{
				string retVal = "ErrorCode";
				return retVal;
			}
		}

		public override string Description
		{
			get
			{
                // Formats the value twice, once as at least five uppercase hex digits and once as
                // plain text. For an integer value of 26, this gives "ErrorCode - 0x0001A=26".
                string retVal = string.Format("ErrorCode - 0x{0:X5}={0}", this.ItemValue);
				return retVal;
			}
		}
	}
}
