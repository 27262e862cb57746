using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.Device
{
    /// <summary>
    /// Base for signature items, which hold a plain integer.
    /// </summary>
    public abstract class DataItemSignatureBase : DataItemInteger
    {
        protected DataItemSignatureBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// Friendly name of this data-item. Used for displaying in GUI lists, text boxes etc.
        /// </summary>
        public override string TranslatedName
        {
            // No translated text; the internal item name is shown instead.
            get { return Name; }
        }

        /// <summary>
        /// Description of this data-item.
        /// </summary>
        /// <value>The description.</value>
        public override string Description
        {
            // Example: a value of 12 gives "Signature (12)".
            get { return string.Format("{0} ({1})", "Signature", ItemValue); }
        }
    }
}
