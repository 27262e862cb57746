/*
 * Wraps export text in CommonDataString; ToString returns the text, or a fixed placeholder while
 * Data is null.
 */
namespace Taldetec.Api.Data.DataItems
{
    public class ExportString : CommonDataString
    {
        public ExportString(string data_) : base(data_)
        {
        }

        public override string ToString()
        {
            if (Data != null)
            {
                return Data;
            }
            else return "<Not initialized export string>";
        }
    }
}
