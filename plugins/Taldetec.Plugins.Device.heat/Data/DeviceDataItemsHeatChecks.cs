/*
 * Checks the items to be written that have a bits owner: each must find, by the owner's id, that
 * very owner object in this set, or it is marked erroneous and ret_ becomes false. Nothing here
 * sets ret_ back to true. A helper finds an item inside a channel collection.
 */
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.heat.Data {
    public partial class DeviceDataItemsHeat {

        protected virtual void CheckBitsOwners(ref bool ret_, CancelEventArgs evArgs_) {
            foreach (DataItem item in Items) {
                if (!item.MustBeWritten()) {
                    continue;
                }

                DataItemValueBase ownedItem = item as DataItemValueBase;
                if (ownedItem == null || ownedItem.Owner == null) {
                    continue;
                }

                // A bit whose owner id is not in this set was put into the container without its
                // owner.
                DataItem owner = Find(ownedItem.Owner.Id);
                if (owner == null) {
                    ownedItem.MarkErroneous("Bit inserted in container has no bits owner");
                    ret_ = false;
                    continue;
                }

                // This is a reference comparison, so an owner with the same id that is a different
                // object still fails.
                if (owner != ownedItem.Owner) {
                    ownedItem.MarkErroneous("Bits owner is not the same as inserted in the container.");
                    ret_ = false;
                }
            }
        }

        /// <summary>
        /// The item <paramref name="childId_"/> of the channel collection
        /// <paramref name="channelId_"/>; null when the channel or the item is missing.
        /// </summary>
        private DataItem Find(EDataItem channelId_, EDataItem childId_) {
            DataItemCollection channel = Find<DataItemCollection>(channelId_);
            return (channel != null) ? channel.Find(childId_) : null;
        }
    }
}
