namespace Taldetec.Api.Mbus
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Ordered list of M-Bus values. A value that equals one already in the list (same id,
    /// storage number, function and device) replaces it, unless duplicates are asked for or the value
    /// allows them (DuplicatesInListsAllowed); null values are not added.
    /// </summary>
    public class MbusValuesList : IEnumerable<MbusValue>
    {
        #region fields

        private readonly List<MbusValue> _items = new List<MbusValue>();

        #endregion

        #region properties

        public IEnumerable<MbusValue> Items
        {
            get { return _items; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public MbusValue this[int index_]
        {
            get { return _items[index_]; }
        }

        #endregion

        #region methods

        public void Add(MbusValue value_, bool allowDuplicate_ = false)
        {
            if (value_ == null)
            {
                return;
            }

            if (!allowDuplicate_ && !value_.DuplicatesInListsAllowed)
            {
                int index = _items.FindIndex(item_ => item_.Id == value_.Id
                                                      && item_.StorageNumber == value_.StorageNumber
                                                      && item_.ValueSubType == value_.ValueSubType
                                                      && item_.DeviceId == value_.DeviceId);
                if (index >= 0)
                {
                    _items[index] = value_;
                    return;
                }
            }

            _items.Add(value_);
        }

        public void Insert(int index_, MbusValue value_)
        {
            if (value_ != null)
            {
                _items.Insert(index_, value_);
            }
        }

        /// <summary>
        /// Removes and returns the last value; null when the list is empty.
        /// </summary>
        public MbusValue RemoveLast()
        {
            if (_items.Count == 0)
            {
                return null;
            }

            MbusValue last = _items[_items.Count - 1];
            _items.RemoveAt(_items.Count - 1);
            return last;
        }

        /// <summary>
        /// First value with the id; null when there is none.
        /// </summary>
        public MbusValue GetById(MbusConst.EOBJECT_ID id_)
        {
            return _items.Find(item_ => item_.Id == id_);
        }

        public bool Contains(MbusValue value_)
        {
            return _items.Contains(value_);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public IEnumerator<MbusValue> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
