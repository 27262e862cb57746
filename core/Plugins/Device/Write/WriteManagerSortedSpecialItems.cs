using Taldetec.Api.Data;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;

namespace Taldetec.Plugins.Device.Write
{
    /// <summary>
    /// The steps of a sorted write the device families fill in: which items go first or last, and
    /// how an item with neither RAM nor telegram values is written.
    /// </summary>
    public partial class WriteManagerSorted
    {
        /// <summary>
        /// Picks head and tail items (AddHeadItem, AddTailItem); none here, so every item is
        /// written in the telegram and RAM passes.
        /// </summary>
        public virtual void SetupItemsToWrite()
        {
        }

        /// <summary>
        /// Writes an item that has neither RAM nor telegram values. There is no writer for such
        /// items here: nothing is sent and the answer is DefNoData.
        /// </summary>
        protected virtual bool WriteSpecialItem(DataItemsSet itemsAll_, ItemValuesContainer itemValuesContainer_, out Condition answer_)
        {
            answer_ = MbusCondition.DefNoData;
            return true;
        }
    }
}
