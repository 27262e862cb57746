/*
 * Tags a placeholder as belonging to a message text; both constructors pass straight to
 * PlaceHolder and add no state.
 */
namespace Taldetec.Api.Exception.BusinessObjects
{
    public class MessageTextPlaceholder : PlaceHolder
    {
        public MessageTextPlaceholder(int placeHolderId_, int exceptionLogId_, string value_)
            : base(placeHolderId_, exceptionLogId_, value_)
        { }

        public MessageTextPlaceholder(string value_)
            : base(value_)
        { }
    }
}
