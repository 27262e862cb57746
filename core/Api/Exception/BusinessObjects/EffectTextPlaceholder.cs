/*
 * Holds placeholder text limited to 1024 characters. Reads come from the base class, while writes
 * are length-checked before being stored in the inherited _value field.
 */
namespace Taldetec.Api.Exception.BusinessObjects
{
    public class EffectTextPlaceholder : PlaceHolder
    {
        public override string Value { 
            get
            {
                return base.Value;
            }
            // Every assignment through this setter is checked by TypeChecker.TextLength for 0 to
            // 1024 characters.
            set { 
                TypeChecker.TextLength("Value", value, 0, 1024);
                // The field is written directly so the check above guards the stored text.
                _value = value;
            } 
        }

        public EffectTextPlaceholder(int placeHolderId, int exceptionLogId, string value)
            : base(placeHolderId, exceptionLogId, value)
        {
        }

        /// <summary>
        /// Builds the placeholder from its text alone, leaving the identifiers to the base
        /// constructor.
        /// </summary>
        public EffectTextPlaceholder(string value)
            : base(value)
        {
        }
    }
}
