/*
 * Carries the result of a data-ready action: an integer data id, a length and an untyped payload.
 * They are set once by the protected constructors, so only derived classes create instances.
 * ToString shows the action id, data id and length, but not the payload.
 */
using Taldetec.Api.Extensions;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Threading;

namespace Taldetec.Api.Data
{
    public class DataReadyEventArgs : ActionEventArgs
    {
        /// <summary>
        /// Leaves the action id to the parameterless ActionEventArgs constructor.
        /// </summary>
        protected DataReadyEventArgs(int dataId_, int dataLength_, object data_)
        {
            DataId = dataId_;
            DataLength = dataLength_;
            Data = data_;
        }

        protected DataReadyEventArgs(EAction actionId_, int dataId_, int dataLength_, object data_)
            : base(actionId_)
        {
            DataId = dataId_;
            DataLength = dataLength_;
            Data = data_;
        }

        public int DataLength { get; private set; }
        public int DataId { get; private set; }

        public object Data { get; private set; }

        public override string ToString()
        {
            string str = string.Format("{0}, data(id:{1}, #{2})",
                ActionId,
                DataId,
                DataLength);

            return str;
        }

    }
}
