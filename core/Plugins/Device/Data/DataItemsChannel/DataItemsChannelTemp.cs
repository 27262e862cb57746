using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemsChannel
{
    /// <summary>
    /// Editable collection for temporary channel items that ignores dependencies between its items.
    /// </summary>
    public class DataItemsChannelTemp : DataItemCollection
    {
        public DataItemsChannelTemp()
            : base(EDataItem.DataItemsTempChannels, true)
        {
            IgnoreDependencies = true;
        }
        #region Properties

        /// <summary>
        /// Returns false. 'refers to the data items in this collection.
        /// </summary>
        /// <returns>always returns false</returns>
        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Returns true. Refers to the data items contained in this collection.
        /// </summary>
        /// <returns>always returns true</returns>
        public override bool IsDataCollection
        {
            get { return true; }
        }

        public override string TranslatedName
        {
            get { return "ContainterChannelTemp";
            }
        }
        #endregion Properties

        #region Access

        /// <summary>
        /// Returns always false.
        /// </summary>
        /// <param name="evArgs_">the event arguments that are used for the ChangeEvent - not used here.</param>
        /// <returns>Returns always false</returns>
        public override bool Validate(CancelEventArgs evArgs_)
        {
            // Validation always reports false, whatever the items contain.
            return false;
        }
        #endregion Access
    }
}
