namespace Taldetec.Api.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Taldetec.Api.Common.Attributes;
    using Taldetec.Api.Data.Converters;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// A data item that holds other data items: a device data set, a channel or a compound
    /// integer with its bits. A collection that is not inside another one is its own
    /// ItemCollection, so the items created for it find the device data through it.
    /// </summary>
    [Serializable]
    public abstract partial class DataItemCollection : DataItemValueBase, IDataCollection, IEnumerable<DataItem>,
        IComparable<DataItemCollection>, IEquatable<DataItemCollection>
    {
        #region fields

        private List<DataItem> _items = new List<DataItem>();

        /// <summary>
        /// Id of a changed item to the ids of the items that must hear about it; registered by
        /// the items themselves (AddUiDependency), so a copy registers its own.
        /// </summary>
        [Cloneable(false)]
        private Dictionary<EDataItem, List<EDataItem>> _itemDependencies;

        #endregion

        #region properties

        /// <summary>
        /// The items of this collection, as a copy, so callers may add or remove while they walk.
        /// </summary>
        public IEnumerable<DataItem> Items
        {
            get { return _items.ToArray(); }
        }

        /// <summary>
        /// The value items of this collection, as a copy.
        /// </summary>
        public IEnumerable<DataItemValueBase> ItemValues
        {
            get { return _items.OfType<DataItemValueBase>().ToArray(); }
        }

        protected List<DataItem> ItemsList
        {
            get { return _items; }
        }

        /// <summary>
        /// While true, a changed item does not tell the items that depend on it (e.g. while a set
        /// is filled item by item); dependencies are still registered.
        /// </summary>
        public bool IgnoreDependencies { get; set; }

        public int Count
        {
            get { return _items.Count; }
        }

        public DataItem this[int index_]
        {
            get { return _items[index_]; }
        }

        public override bool IsDataCollection
        {
            get { return true; }
        }

        public override DataItems.EDataType DataType
        {
            get { return DataItems.EDataType.DataCollection; }
        }

        /// <summary>
        /// True if the value of this collection or of any item in it was changed.
        /// </summary>
        public virtual bool HasChangedValues
        {
            get { return HasChangedValue || AnyItemChanged(c_ => c_.HasChangedValues, v_ => v_.HasChangedValue); }
        }

        public virtual bool HasChangedValues2
        {
            get { return HasChangedValue2 || AnyItemChanged(c_ => c_.HasChangedValues2, v_ => v_.HasChangedValue2); }
        }

        #endregion

        #region methods

        /// <summary>
        /// A collection on its own (e.g. the data of a device); it is its own ItemCollection.
        /// </summary>
        protected DataItemCollection(EDataItem id_, bool isValid_, DataItemCategory category_ = null)
            : base(null, id_, null, isValid_, category_)
        {
            ItemCollection = this;
        }

        protected DataItemCollection(DataItemCollection itemCollection_, EDataItem id_, object value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        protected DataItemCollection(DataItemCollection itemCollection_, int id_, string name_, object value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, name_, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// Adds an item at the end. An item without a parent gets this collection as parent.
        /// </summary>
        /// <returns>Index of the item; -1 for null. An item already held keeps its place.</returns>
        public virtual int Add(DataItem item_)
        {
            if (item_ == null)
            {
                return -1;
            }

            int index = IndexOf(item_);
            if (index < 0)
            {
                _items.Add(item_);
                index = _items.Count - 1;
            }

            TakeOver(item_);
            return index;
        }

        /// <summary>
        /// Inserts an item at idx_ (cut to the item range).
        /// </summary>
        /// <returns>Index of the item; -1 for null. An item already held keeps its place.</returns>
        public virtual int Insert(int idx_, DataItem item_)
        {
            if (item_ == null)
            {
                return -1;
            }

            int index = IndexOf(item_);
            if (index < 0)
            {
                index = Math.Max(0, Math.Min(idx_, _items.Count));
                _items.Insert(index, item_);
            }

            TakeOver(item_);
            return index;
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        public virtual void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Removes the item (this very instance); an item that had this collection as parent
        /// loses it.
        /// </summary>
        /// <returns>True if the item was held here.</returns>
        public virtual bool Remove(DataItem item_)
        {
            int index = IndexOf(item_);
            if (index < 0)
            {
                return false;
            }

            _items.RemoveAt(index);
            if (ReferenceEquals(item_.Parent, this))
            {
                item_.Parent = null;
            }

            return true;
        }

        /// <summary>
        /// Puts <paramref name="newItem_"/> at the place of <paramref name="oldItem_"/>, found as
        /// this very instance or else by its id (e.g. in a copy of this collection).
        /// </summary>
        /// <returns>True if an item was replaced.</returns>
        public bool Replace(DataItem oldItem_, DataItem newItem_)
        {
            if (oldItem_ == null || newItem_ == null)
            {
                return false;
            }

            int index = IndexOf(oldItem_);
            if (index < 0)
            {
                index = _items.FindIndex(x => x != null && x.Id == oldItem_.Id);
            }

            if (index < 0)
            {
                return false;
            }

            DataItem replaced = _items[index];
            _items[index] = newItem_;
            if (ReferenceEquals(replaced.Parent, this))
            {
                replaced.Parent = null;
            }

            TakeOver(newItem_);
            return true;
        }

        /// <summary>
        /// Removes the items of this collection, also from the ItemCollection they were added
        /// to, so rebuilt children do not stand twice in the device data.
        /// </summary>
        public void ClearChildren()
        {
            DataItem[] children = _items.ToArray();
            _items.Clear();

            DataItemCollection owner = ItemCollection;
            if (owner != null && !ReferenceEquals(owner, this))
            {
                foreach (DataItem child in children)
                {
                    owner.RemoveItem(child);
                }
            }
        }

        /// <summary>
        /// True when the items hold a valid walk-by-permanent flag (Walk_by_permanent_5128, looked
        /// up here and in the collections held here) that is set; false without one.
        /// </summary>
        public bool IsWalkByPermanent()
        {
            var flag = Find<DataItemInteger>(EDataItem.Walk_by_permanent_5128, true);
            return flag != null && flag.Valid && !flag.Undefined && flag.ItemValue != 0;
        }

        /// <summary>
        /// Finds the first item with the id <paramref name="eId_"/>; null if there is none.
        /// </summary>
        public DataItemValueBase Find(EDataItem eId_)
        {
            foreach (DataItem item in _items)
            {
                DataItemValueBase diValue = item as DataItemValueBase;
                if (diValue != null && diValue.Id == eId_)
                {
                    return diValue;
                }
            }

            return null;
        }

        public DataItemValueBase Find(int id_)
        {
            return Find((EDataItem)id_);
        }

        /// <summary>
        /// The item <paramref name="secondId_"/> held in the collection <paramref name="firstId_"/>
        /// when that is one holding it; else the item <paramref name="firstId_"/> (held here or in a
        /// collection held here), else the item <paramref name="secondId_"/> (so too; the first of two ids found).
        /// </summary>
        public DataItemValueBase Find(EDataItem firstId_, EDataItem secondId_)
        {
            DataItemValueBase first = Find<DataItemValueBase>(firstId_, true);
            DataItemCollection container = first as DataItemCollection;
            if (container != null && !ReferenceEquals(container, this))
            {
                DataItemValueBase child = container.Find(secondId_);
                if (child != null)
                {
                    return child;
                }
            }

            return first ?? Find<DataItemValueBase>(secondId_, true);
        }

        /// <summary>
        /// Finds the first item with the id <paramref name="eId_"/> that is a
        /// <typeparamref name="T"/>.
        /// </summary>
        /// <param name="isCreated_">True to look also into the collections held here (the
        /// children they created), depth first.</param>
        public T Find<T>(EDataItem eId_, bool isCreated_ = false) where T : DataItem
        {
            foreach (DataItem item in _items)
            {
                T found = item as T;
                if (found != null && found.Id == eId_)
                {
                    return found;
                }
            }

            if (isCreated_)
            {
                foreach (DataItem item in _items)
                {
                    DataItemCollection coll = item as DataItemCollection;
                    if (coll != null && !ReferenceEquals(coll, this))
                    {
                        T found = coll.Find<T>(eId_, true);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the item of the first id in <paramref name="ids_"/> that is found.
        /// </summary>
        public DataItemValueBase FindAnyOf(params EDataItem[] ids_)
        {
            return FindAnyOf<DataItemValueBase>(ids_);
        }

        public T FindAnyOf<T>(params EDataItem[] ids_) where T : DataItem
        {
            if (ids_ == null)
            {
                return null;
            }

            foreach (EDataItem id in ids_)
            {
                T found = Find<T>(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// The items whose value differs from the value they were read with, each once.
        /// </summary>
        /// <param name="recursive_">True to look also into the collections held here.</param>
        public List<DataItemValueBase> GetChangedValueItems(bool recursive_)
        {
            var changed = new List<DataItemValueBase>();
            AddChangedValueItems(changed, recursive_);
            return changed;
        }

        /// <summary>
        /// The device date item of this collection: the date with time if there is one, else the
        /// date only; null if there is none.
        /// </summary>
        public DataItem GetDeviceDate()
        {
            return FindAnyOf(EDataItem.DeviceDateTimeR, EDataItem.DeviceDateIR);
        }

        /// <summary>
        /// Builds the value of this collection from its items; a collection of collections lets
        /// each of them build its own.
        /// </summary>
        public virtual void CreateValue()
        {
            foreach (DataItem item in Items)
            {
                DataItemCollection coll = item as DataItemCollection;
                if (coll != null)
                {
                    coll.CreateValue();
                }
            }
        }

        /// <summary>
        /// Creates the child items; a collection of collections lets each of them create its own
        /// (compound items override this and build their bits from their value).
        /// </summary>
        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            foreach (DataItem item in Items)
            {
                DataItemCollection coll = item as DataItemCollection;
                if (coll != null)
                {
                    coll.CreateChildren(dependencies_);
                }
            }
        }

        /// <summary>
        /// Gives every item without a parent this collection as parent, and every value item
        /// without an item collection the item collection of this one.
        /// </summary>
        /// <param name="recursive_">True to do the same inside the collections held here.</param>
        public void UpdateChildrenParents(bool recursive_)
        {
            foreach (DataItem item in Items)
            {
                TakeOver(item);

                DataItemValueBase diValue = item as DataItemValueBase;
                if (diValue != null && diValue.ItemCollection == null)
                {
                    diValue.ItemCollection = ItemCollection ?? this;
                }

                DataItemCollection coll = item as DataItemCollection;
                if (recursive_ && coll != null && !ReferenceEquals(coll, this))
                {
                    coll.UpdateChildrenParents(true);
                }
            }
        }

        /// <summary>
        /// Registers that the item with id <paramref name="childItemId_"/> depends on the item
        /// with id <paramref name="parentItemId_"/>: a change of the parent is passed on to it.
        /// </summary>
        public void AddItemDependency(EDataItem parentItemId_, EDataItem childItemId_)
        {
            if (_itemDependencies == null)
            {
                _itemDependencies = new Dictionary<EDataItem, List<EDataItem>>();
            }

            List<EDataItem> children;
            if (!_itemDependencies.TryGetValue(parentItemId_, out children))
            {
                children = new List<EDataItem>();
                _itemDependencies.Add(parentItemId_, children);
            }

            if (!children.Contains(childItemId_))
            {
                children.Add(childItemId_);
            }
        }

        /// <summary>
        /// True if the item with id <paramref name="childItemId_"/> is registered as depending on
        /// the item with id <paramref name="parentItemId_"/>.
        /// </summary>
        public bool ContainsDependency(EDataItem parentItemId_, EDataItem childItemId_)
        {
            List<EDataItem> children;
            return _itemDependencies != null
                && _itemDependencies.TryGetValue(parentItemId_, out children)
                && children.Contains(childItemId_);
        }

        /// <summary>
        /// Passes the change of <paramref name="diValChanged_"/> (id <paramref name="eId_"/>) on
        /// to the items registered as depending on it, here and in the collections held here.
        /// </summary>
        /// <returns>True if at least one item was told.</returns>
        public bool UpdateUiDependencies(EDataItem eId_, DataItemValueBase diValChanged_, bool undoInProgress_)
        {
            List<EDataItem> children;
            if (IgnoreDependencies || _itemDependencies == null || !_itemDependencies.TryGetValue(eId_, out children))
            {
                return false;
            }

            var informed = new List<DataItemValueBase>();
            foreach (EDataItem childId in children.ToArray())
            {
                InformDependentItems(childId, diValChanged_, undoInProgress_, informed);
            }

            return informed.Count > 0;
        }

        /// <summary>
        /// Tells one depending item about the change; a channel tells only the items of the
        /// changed channel.
        /// </summary>
        protected virtual void UpdateUiDependency(DataItemValueBase diVal2Inform_, DataItemValueBase diValChanged_, bool undoInProgress_)
        {
            if (diVal2Inform_ == null)
            {
                return;
            }

            diVal2Inform_.UpdateUiDependency(diValChanged_, undoInProgress_);
        }

        public override void ClearModify()
        {
            base.ClearModify();

            foreach (DataItem item in Items)
            {
                item.ClearModify();
            }
        }

        public override bool UndoChange()
        {
            bool hasChanged = false;

            foreach (DataItem item in Items)
            {
                hasChanged |= item.UndoChange();
            }

            hasChanged |= base.UndoChange();
            return hasChanged;
        }

        /// <summary>
        /// Checks the value items held here: an item read as not valid or refused by its converter
        /// (the reason is marked on the item) cancels evArgs_.
        /// </summary>
        /// <returns>True if all items are valid.</returns>
        public virtual bool Validate(CancelEventArgs evArgs_)
        {
            foreach (DataItem item in Items)
            {
                DataItemValueBase diValue = item as DataItemValueBase;
                if (diValue == null)
                {
                    continue;
                }

                bool valid = diValue.Valid;
                if (valid)
                {
                    try
                    {
                        TypeDescriptor.GetConverter(diValue).IsValid(new DataItemValidationContext(diValue), diValue.Value);
                    }
                    catch (System.Exception exc_)
                    {
                        diValue.MarkErroneous(exc_.Message);
                        valid = false;
                    }
                }

                if (!valid)
                {
                    if (evArgs_ != null)
                    {
                        evArgs_.Cancel = true;
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True if a sub-collection (by collectionChanged_) or a value item (by valueChanged_) in it was changed.
        /// </summary>
        private bool AnyItemChanged(Func<DataItemCollection, bool> collectionChanged_, Func<DataItemValueBase, bool> valueChanged_)
        {
            foreach (DataItem item in _items)
            {
                DataItemCollection coll = item as DataItemCollection;
                DataItemValueBase diValue = item as DataItemValueBase;
                if ((coll != null) ? collectionChanged_(coll) : (diValue != null && valueChanged_(diValue)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True if the device has a radio: the radio configuration held here says so (a radio
        /// configuration answers from its own value).
        /// </summary>
        public virtual bool HasRadio()
        {
            return GetRadioCollection() != null;
        }

        /// <summary>
        /// True if the radio sends in C-mode.
        /// </summary>
        public virtual bool IsRadioModeC()
        {
            DataItemCollection radio = GetRadioCollection();
            return radio != null && radio.IsRadioModeC();
        }

        /// <summary>
        /// True if the radio sends in S-mode.
        /// </summary>
        public virtual bool IsRadioModeS()
        {
            DataItemCollection radio = GetRadioCollection();
            return radio != null && radio.IsRadioModeS();
        }

        public virtual bool IsRadioSystemWalkByOnly()
        {
            DataItemCollection radio = GetRadioCollection();
            return radio != null && radio.IsRadioSystemWalkByOnly();
        }

        public virtual bool IsRadioSystemAmrOms()
        {
            DataItemCollection radio = GetRadioCollection();
            return radio != null && radio.IsRadioSystemAmrOms();
        }

        /// <summary>
        /// A copy in which read-only parts become their writable counterparts (clone mode Force),
        /// e.g. to edit the read data of a device.
        /// </summary>
        public object CloneReplace()
        {
            return Clone(ECloneMode.Force);
        }

        public IEnumerator<DataItem> GetEnumerator()
        {
            return ((IEnumerable<DataItem>)_items.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Orders by the value item comparison first, then by the number of items and then item
        /// by item.
        /// </summary>
        public virtual int CompareTo(DataItemCollection other_)
        {
            if (other_ == null)
            {
                return 1;
            }

            if (ReferenceEquals(other_, this))
            {
                return 0;
            }

            int ret = base.CompareTo((DataItemValueBase)other_);
            if (ret == 0)
            {
                ret = Count - other_.Count;
            }

            for (int i = 0; ret == 0 && i < Count; i++)
            {
                DataItem item = this[i];
                DataItem otherItem = other_[i];
                if (item == null || otherItem == null)
                {
                    ret = (item == null ? 0 : 1) - (otherItem == null ? 0 : 1);
                }
                else
                {
                    ret = item.CompareTo(otherItem);
                }
            }

            return ret;
        }

        public override int CompareTo(DataItemValueBase other_)
        {
            DataItemCollection coll = other_ as DataItemCollection;
            if (coll != null)
            {
                return CompareTo(coll);
            }

            return base.CompareTo(other_);
        }

        public virtual bool Equals(DataItemCollection other_)
        {
            return CompareTo(other_) == 0;
        }

        /// <summary>
        /// Copies the collection with copies of its items, which take the copy as owner.
        /// </summary>
        protected override object Clone(int cloneLevel_)
        {
            DataItemCollection clone = (DataItemCollection)base.Clone(cloneLevel_);
            clone._items = new List<DataItem>();

            foreach (DataItem item in _items)
            {
                if (item == null)
                {
                    continue;
                }

                DataItem itemClone = (DataItem)item.Clone(CloneMode);
                itemClone.Parent = null;
                clone.Add(itemClone);
            }

            return clone;
        }

        private int IndexOf(DataItem item_)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (ReferenceEquals(_items[i], item_))
                {
                    return i;
                }
            }

            return -1;
        }

        private void RemoveItem(DataItem item_)
        {
            int index = IndexOf(item_);
            if (index >= 0)
            {
                _items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Looks for the very item; the items' Equals compares values.
        /// </summary>
        private static bool ContainsItem(List<DataItemValueBase> items_, DataItemValueBase item_)
        {
            return items_.Exists(x => ReferenceEquals(x, item_));
        }

        private void TakeOver(DataItem item_)
        {
            if (item_.Parent == null && !ReferenceEquals(item_, this))
            {
                item_.Parent = this;
            }
        }

        /// <summary>
        /// The first collection held here that has a radio.
        /// </summary>
        private DataItemCollection GetRadioCollection()
        {
            foreach (DataItem item in Items)
            {
                DataItemCollection coll = item as DataItemCollection;
                if (coll != null && !ReferenceEquals(coll, this) && coll.HasRadio())
                {
                    return coll;
                }
            }

            return null;
        }

        private void AddChangedValueItems(List<DataItemValueBase> changed_, bool recursive_)
        {
            foreach (DataItem item in Items)
            {
                DataItemValueBase diValue = item as DataItemValueBase;
                if (diValue != null && diValue.HasChangedValue && !ContainsItem(changed_, diValue))
                {
                    changed_.Add(diValue);
                }

                DataItemCollection coll = item as DataItemCollection;
                if (recursive_ && coll != null && !ReferenceEquals(coll, this))
                {
                    coll.AddChangedValueItems(changed_, true);
                }
            }
        }

        private void InformDependentItems(EDataItem childId_, DataItemValueBase diValChanged_, bool undoInProgress_, List<DataItemValueBase> informed_)
        {
            foreach (DataItem item in Items)
            {
                DataItemValueBase diValue = item as DataItemValueBase;
                if (diValue != null && diValue.Id == childId_ && !ContainsItem(informed_, diValue))
                {
                    informed_.Add(diValue);
                    UpdateUiDependency(diValue, diValChanged_, undoInProgress_);
                }

                DataItemCollection coll = item as DataItemCollection;
                if (coll != null && !ReferenceEquals(coll, this))
                {
                    coll.InformDependentItems(childId_, diValChanged_, undoInProgress_, informed_);
                }
            }
        }

        #endregion
    }
}
