/*
 * Exception for data values that break a rule. It stores an EDataException id and the format
 * arguments, and builds its localized Message from them each time Message is read. Subclasses only
 * fix the id.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Data.DataException
{
    /// <summary>
    /// Exception returned from DataItemValue class if value is out of range.
    /// </summary>
    public class DataException : System.Exception
    {
        private EDataException _id;
        private readonly object[] _errorParams;

        public DataException(EDataException id_, params object[] errorParams_)
        {
            _id = id_;
            _errorParams = errorParams_;
        }

        /// <summary>
        /// The localized texts use {1} for the value and {0} for the name, so the arguments go in
        /// the order name, value. For example, ValueBiggerAsMaximum with ("Count", 120) gives
        /// "Invalid value (120). Value range exceeded." if the lookup returns its default text.
        /// </summary>
        public static string GetMessage(EDataException id_, params object[] errorParams_)
        {
            string _msg = string.Empty;
            switch (id_)
            {
                // None leaves the message empty, and formatting an empty string gives an empty
                // result.
                case EDataException.None:
                    break;
                case EDataException.ValueSmallerAsMinimum:
                    _msg = MultiLangBase<ml>.ml_string(508, "Invalid value ({1}). Value range fallen below.");
                    break;
                case EDataException.ValueBiggerAsMaximum:
                    _msg = MultiLangBase<ml>.ml_string(509, "Invalid value ({1}). Value range exceeded.");
                    break;
                case EDataException.ValueIsMandatory:
                    _msg = MultiLangBase<ml>.ml_string(510, "Value {0} must be entered.");
                    break;
                // Both symbol-count cases share text 511.
                case EDataException.NotEnoughtSymbolsForValue:
                    _msg = MultiLangBase<ml>.ml_string(511, "Invalid value ({1}). Value is out of range.");
                    break;
                case EDataException.TooManySymbolsForValue:
                    _msg = MultiLangBase<ml>.ml_string(511, "Invalid value ({1}). Value is out of range.");
                    break;
                default:
                    // Ids without a case throw here, including from the Message getter.
                    throw new System.ArgumentOutOfRangeException("id_");
            }

            // Passing fewer arguments than the highest placeholder needs makes string.Format throw
            // a FormatException.
            string _result = string.Format(_msg, errorParams_);
            return _result;
        }

        public override string Message
        {
            get { return GetMessage(_id, _errorParams); }
        }
    }

    public class ExceptionNotEnoughtSymbolsForValue : DataException
    {
        public ExceptionNotEnoughtSymbolsForValue(params object[] errorParams) :
                                                        base(EDataException.NotEnoughtSymbolsForValue, errorParams)
        {
        }
    }

    public class ExceptionTooManySymbolsForValue : DataException
    {
        public ExceptionTooManySymbolsForValue(params object[] errorParams) :
                                                        base(EDataException.TooManySymbolsForValue, errorParams)
        {
        }
    }

    public class ExceptionValueBiggerAsMaximum : DataException
    {
        public ExceptionValueBiggerAsMaximum(params object[] errorParams) :
                                                        base(EDataException.ValueBiggerAsMaximum, errorParams)
        {
        }
    }

    public class ExceptionValueIsMandatory : DataException
    {
        public ExceptionValueIsMandatory(params object[] errorParams):
                                                        base(EDataException.ValueIsMandatory, errorParams)
        {
        }
    }

    public class ExceptionValueSmallerAsMinimum : DataException
    {
        public ExceptionValueSmallerAsMinimum(params object[] errorParams ):
                                                        base(EDataException.ValueSmallerAsMinimum, errorParams)
        {
        }
    }
}
