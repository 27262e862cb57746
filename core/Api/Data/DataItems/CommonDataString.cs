/*
 * Holds one string payload in Data; the protected constructor means only derived types create
 * instances.
 */
namespace Taldetec.Api.Data.DataItems
{
    /// <summary>
    /// Common data encoded as string
    /// </summary>
    public class CommonDataString
    {
        #region properties
        public string Data { get; set; }
        #endregion

        #region ctor
        protected CommonDataString(string data_)
        {
            this.Data = data_;
        }
        #endregion
    }
}
