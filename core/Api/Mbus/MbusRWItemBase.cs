namespace Taldetec.Api.Mbus
{
    using System.Collections.Generic;

    using Taldetec.Api.Data;

    /// <summary>
    /// Base of the M-Bus items that are read from and written to a stream (frames, telegrams,
    /// user data). It keeps the item's state: the step it is in, whether that step has finished,
    /// and the data flags (EDataState); SetValid(false) marks the structure wrong.
    /// </summary>
    public abstract class MbusRWItemBase : MbusItemBase, IMbusReader, IMbusWriter
    {
        #region fields

        private byte _dataState;

        #endregion

        #region properties

        /// <summary>
        /// The bytes of the stream the item was read from.
        /// </summary>
        public byte[] RawData { get; protected set; }

        public EMbusItemState ItemState { get; private set; }

        /// <summary>
        /// True when the step in ItemState has finished.
        /// </summary>
        public bool ItemStateDone { get; private set; }

        public abstract bool ContainsDescriptionHierarchy { get; }

        public abstract bool IsDataContainer { get; }

        #endregion

        #region methods

        public abstract void Parse(MbusStreamReader mbusStreamReader_);

        public abstract long Write(MbusStreamWriter streamWriter_);

        public abstract IList<DescriptionItem> GetDescriptionList();

        public abstract IEnumerable<MbusValue> GetList();

        public void SetState(EMbusItemState state_, bool done_)
        {
            ItemState = state_;
            ItemStateDone = done_;
        }

        /// <summary>
        /// Sets (set_ true) or clears the given EDataState flags.
        /// </summary>
        public void SetState(byte dataState_, bool set_)
        {
            if (set_)
            {
                _dataState |= dataState_;
            }
            else
            {
                _dataState &= (byte)~dataState_;
            }
        }

        public bool IsState(EDataState dataState_)
        {
            return (_dataState & (byte)dataState_) == (byte)dataState_;
        }

        /// <summary>
        /// An invalid item gets the WrongStructure flag, a valid one loses it.
        /// </summary>
        public void SetValid(bool valid_)
        {
            SetState((byte)EDataState.WrongStructure, !valid_);
        }

        #endregion
    }
}
