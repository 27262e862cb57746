using System;
using System.Collections.ObjectModel;

namespace Taldetec.Api.Common.Communication
{
    /// <summary>
    /// The communication channels of a device plugin's settings. Any change of the list marks it
    /// as modified until IsModified is reset.
    /// </summary>
    [Serializable]
    public class CommunicationChannelList : Collection<CommunicationChannel>
    {
        #region properties
        public bool IsModified { get; set; }
        #endregion properties

        #region methods
        protected override void InsertItem(int index_, CommunicationChannel item_)
        {
            base.InsertItem(index_, item_);
            IsModified = true;
        }

        protected override void SetItem(int index_, CommunicationChannel item_)
        {
            base.SetItem(index_, item_);
            IsModified = true;
        }

        protected override void RemoveItem(int index_)
        {
            base.RemoveItem(index_);
            IsModified = true;
        }

        protected override void ClearItems()
        {
            // Clearing an empty list changes nothing and leaves IsModified untouched.
            if (Count > 0)
            {
                base.ClearItems();
                IsModified = true;
            }
        }
        #endregion methods
    }
}
