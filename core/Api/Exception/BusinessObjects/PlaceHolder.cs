/*
 * Base for text placeholders tied to an exception log. Both constructors route through
 * InitInstance, whose Value assignment applies a 1 to 255 character check. The value-only
 * constructor leaves both ids at 0.
 */
namespace Taldetec.Api.Exception.BusinessObjects
{
    public class PlaceHolder : BusinessObject
    {
        protected string _value;


        public int PlaceHolderId { get; set; }
        public int ExceptionLogId { get; set; }

        /// <summary>
        /// Virtual and assigned from InitInstance during construction, so a derived override of
        /// this setter runs before the derived constructor's body.
        /// </summary>
        public virtual string Value
        {
            get { return _value; }
            set
            {
                TypeChecker.TextLength("Value", value, 1, 255);
                _value = value;
            }
        }


        public PlaceHolder(int placeHolderId_, int exceptionLogId_, string value_)
        {
            InitInstance(placeHolderId_, exceptionLogId_, value_);
        }
        public PlaceHolder(string value_)
        {
            InitInstance(0, 0, value_);
        }

        private void InitInstance(int placeHolderId_, int exceptionLogId_, string value_)
        {
            PlaceHolderId = placeHolderId_;
            ExceptionLogId = exceptionLogId_;
            Value = value_;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
