using System;
using System.ComponentModel;
using System.Drawing;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Data.DataItems
{
	/// <summary>
	/// This class decribes a device data item
	/// </summary>
    [Serializable]
	public abstract class DataItem : Core.Cloneable, IComparable, IComparable<DataItem>, IEquatable<DataItem>
    {
        /// <summary>
        /// Combinable flags; a new item starts as Visible only, so ShowEditMode is not set until a
        /// caller sets it.
        /// </summary>
        [Flags]
        public enum EUiState
        {
            None                            = 0x0000,
            Visible                         = 0x0001,   // default
            ReadOnly                        = 0x0002,
            ShowGrey                        = 0x0004,
            ShowEditMode                    = 0x0008,   // default
            DisableItemAutoMark             = 0x0010,   // Signals, that this item cannot be auto-marked by the UI
            CloneDeviceMode                 = 0x0020,   // Mark all DataItems which don't have the flag CloneDeviceType
            AskAboutWalkbyToAmrSwitch       = 0x0040,   // Set if the walk-by to AMR switch can be done without data loss

            // The names the plugin and GUI parts use. Same meaning, same bit:
            READ_ONLY                       = ReadOnly,
            Readonly                        = ReadOnly,
            readOnly                        = ReadOnly,
            RadioModeDialogRequest          = AskAboutWalkbyToAmrSwitch,   // set by the write set, read as WorkOrder by the radio check
            WorkOrder                       = AskAboutWalkbyToAmrSwitch,
            // Markers of their own, set and read by the parts that name them:
            Hidden                          = 0x0080,
            Hide                            = Hidden,
            Invisible                       = Hidden,
            Editable                        = 0x0100,
            Enabled                         = Editable,
            Edit                            = Editable,
            Writable                        = Editable,
            ReadWrite                       = Editable,
            Advanced                        = 0x0200,
            Dynamic                         = 0x0400,
            Static                          = 0x0800,
            System                          = 0x1000,
            Changed                         = 0x2000,
            DefaultForAllNotActiveDataItems = 0x4000,
            DontCreateWidget                = 0x8000,
            HideInTester                    = 0x10000,
            IgnoreLength                    = 0x20000,
            IgnoreWrite                     = ReadOnly,   // not written: DataItem's write check skips read-only items; the identification read's items are all read-only, so a command (clear errors) is made without items
            LOCK_VALID_EDIT                 = 0x80000,
            LOCK_VALID_UPGRADE              = 0x100000,
            Masked                          = 0x200000,
            NoValues                        = 0x400000,
            NotActiveAfterReadOnlyChecking  = 0x800000,
            Text                            = 0x1000000,
            UiCreated                       = 0x2000000,
            UsCloseModal                    = 0x4000000,
        }

        /// <summary>
        /// Mirrors UseWriteStateAttribute.EWriteState; AttribToWriteState and WriteStateToAttrib
        /// must be extended together when a value is added.
        /// </summary>
        public enum EWriteState
        {
            None,
            OkWritten,          // for Mirelin devices only.  Difference found, but reading of the value again was successful
            NotOkWritten,       // for Mirelin devices only.  Writing of these values was NOT successful
            NoDifference,       // for Mirelin meters only.  No difference found.  Write is not executed
            DifferenceFound,    // for Mirelin meters only.
        }

        /// <summary>
        /// Fixed display colours, excluded from cloning so each instance keeps its own readonly
        /// values.
        /// </summary>
        [Cloneable(false)]
        private readonly Color _notValidColor = Color.Red;
        [Cloneable(false)]
        private readonly Color _validColor = Color.Black;
        private bool _checked;
        private bool _undefined;
        
        // Properties that are defined while getting the data item
        private bool _valid;

		private EUiState _uiState = EUiState.Visible;

        /// <summary>
        /// Dependency and parent links are not cloned, so a clone starts detached from any
        /// collection.
        /// </summary>
        [Cloneable(false)]
		private DataItemIdCollection _uiDependencyReadOnly = null;
        [Cloneable(false)]
		private DataItemCollection _parent = null;

        protected DataItem() : this(EDataItem.None, null, false, null)
        {
        }

        protected DataItem(EDataItem eId_, string name_, bool isValid_, DataItemCategory category_)
        {
            Id = eId_;
            // Name is never null.
            Name = name_ ?? string.Empty;
            Category = category_;
            CategoryVisible = true;
            _valid = isValid_;
        }

        /// <summary>
        /// Without an explicit name the enum's name is used, or empty for EDataItem.None.
        /// </summary>
        protected DataItem(EDataItem eId_, bool isValid_, DataItemCategory category_)
            : this(eId_, eId_ == EDataItem.None ? string.Empty : eId_.GetName(false), isValid_, category_)
        {
        }

        protected DataItem(int id_, string name_, bool isValid_, DataItemCategory category_)
            : this(id_.GetEnumValue(EDataItem.None, false), name_, isValid_, category_)
        {
        }

        public virtual string ToString(IFormatProvider formatProvider_)
        {
            return ToString();
        }

        /// <summary>
        /// Text with the id id_ from the string table of Taldetec.Api (ml); defaultText_ while the
        /// table has none.
        /// </summary>
        protected static string ml_string(int id_, string defaultText_)
        {
            return MultiLang.MultiLangBase<ml>.ml_string(id_, defaultText_);
        }

        /// <summary>
        /// Returns true, if data item is readonly
        /// </summary>
        public virtual bool ReadOnly
        {
            // Reads only the ReadOnly UI flag; a ReadOnlyAttribute added through TypeDescriptor is
            // not considered here (see IsSetReadOnlyAttribute).
            get { return (_uiState & EUiState.ReadOnly) > 0; }
        }

        /// <summary>
        /// Empty implementation.
        /// </summary>
		public virtual void AddUiDependency()
		{
		}

		public virtual void UpdateUiDependency(bool undoInProgress_ = false)
        {
            AddUiDependency();
            // Dependencies are registered before the derived class reacts to the current Modified
            // state.
            UpdateUiDependency(Modified, undoInProgress_);
        }

        /// <summary>
        /// Empty implementation
        /// </summary>
        public virtual void UpdateReferencedValueCheckers()
        {
        }

        /// <summary>
        /// Creates the child items of a compound item from its value; a plain item has none.
        /// </summary>
        public virtual void CreateChildren(DataItemDependencies dependencies_)
        {
        }

        public void CreateChildren()
        {
            CreateChildren(null);
        }

        /// <summary>
        /// Add attribute to the data item.
        /// </summary>
        /// <param name="attrToAdd_"></param>
        public void AddAttribute(Attribute attrToAdd_)
		{
            // A null attribute is ignored rather than rejected.
            if (attrToAdd_ == null)
            {
                return;
            }

            Type attributeType = attrToAdd_.GetType();
            Attribute attr = TypeConverterHelper.GetAttribute(this, attributeType);

            // Only one attribute of a given type is added; a second one of the same type is
            // dropped unless it is a value checker and no value checker is present yet.
            if (attr == null)
            {
                Attribute[] attrArray = { attrToAdd_ };
                TypeDescriptor.AddAttributes(this, attrArray);
            }
            else if (attrToAdd_ is ValueCheckerAttribute)
            {
                if (TypeConverterHelper.GetValueCheckerAttribute(this) == null)
                {
                    Attribute[] attrArray = { attrToAdd_ };
                    TypeDescriptor.AddAttributes(this, attrArray);
                }
            }

            // Throws if, after adding, no attribute of this type can be found on the item.
            attr = TypeConverterHelper.GetAttribute(this, attributeType);    // Debugging ==>> Just to see if the attribute was really added
            if (attr == null)
            {
                throw new ApplicationException("Error adding attribute");
            }
        }

        /// <summary>
        /// Tells the collection (e.g. a devices form) that the problem is a bad input data problem.
        /// </summary>
        /// <param name="errorText_">empty if everything is OK</param>
        public void MarkErroneous(string errorText_)
        {
            var attr = TypeConverterHelper.GetAttribute<ErrorTextAttribute>(this);
            if (attr == null)
            {
                // Null or empty text never creates an ErrorTextAttribute, but an existing one is
                // overwritten with it, which is how ClearErroneus clears the error.
                if (!string.IsNullOrEmpty(errorText_))
                {
                    AddAttribute(new ErrorTextAttribute(errorText_));
                }
            }
            else
            {
                // No new attribute should be added
                attr.ErrorText = errorText_;
            }
        }

        /// <summary>
        /// Returns true, if the corresponding data item must be written.
        /// Conditions are:
        /// This data item is checked UND
        /// This data item must not be read only
        /// </summary>
        /// <returns></returns>
        public bool MustBeWritten()
        {
            bool ret = false;
            // A hidden category is never written, even when the item is checked.
            if (CategoryVisible)
            {
                if (Checked && !IsSetReadOnlyAttribute() && !IsUIState(EUiState.ReadOnly))
                {
                    ret = true;
                }
                else
                {
                    // A collection that is not itself writable still must be written if any child
                    // item must be written; the loop stops at the first such child.
                    DataItemCollection diColl = this as DataItemCollection;
                    if (diColl != null)
                    {
                        foreach (var item in diColl.Items)
                        {
                            ret = item.MustBeWritten();
                            if (ret)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true, if ReadOnlyAttrribute is set and ReadOnlyAttrribute.IsReadOnly is also set
        /// </summary>
        /// <returns></returns>
        public bool IsSetReadOnlyAttribute()
        {
            bool ret = false;

            var roAttr = TypeConverterHelper.GetAttribute<System.ComponentModel.ReadOnlyAttribute>(this);
            if (roAttr != null)
            {
                ret = roAttr.IsReadOnly;
            }

            return ret;
        }

        /// <summary>
        /// Returns true if browsable or if browsable is not used
        /// </summary>
        public bool IsSetBrowsableAttribute()
        {
            bool ret = true;

            var browsAttr = TypeConverterHelper.GetAttribute<System.ComponentModel.BrowsableAttribute>(this);
            if (browsAttr != null)
            {
                // Equals compares the Browsable value, so this is false only for a
                // Browsable(false) attribute.
                ret = browsAttr.Equals(System.ComponentModel.BrowsableAttribute.Yes);
            }

            return ret;
        }

        public EWriteState WriteState { get; set; }

        public void UpdateWriteState(DataItem diSource_)
        {
            if (diSource_ == null)
            {
                return;
            }

            UseWriteStateAttribute sourceAttr = TypeConverterHelper.GetAttribute<UseWriteStateAttribute>(diSource_);
            UseWriteStateAttribute destAttr = TypeConverterHelper.GetAttribute<UseWriteStateAttribute>(this);

            // The destination attribute is created on first use and otherwise updated in place;
            // the WriteState property is copied in both cases.
            if (sourceAttr != null)
            {
                if (destAttr == null)
                {
                    Attribute[] attrArray = { new UseWriteStateAttribute(sourceAttr.WriteState, sourceAttr.Tooltip) };
                    TypeDescriptor.AddAttributes(this, attrArray);
                }
                else
                {
                    destAttr.WriteState = sourceAttr.WriteState;
                    destAttr.Tooltip = sourceAttr.Tooltip;
                }
            }

            WriteState = diSource_.WriteState;
        }

        public void ClearItemWriteState()
        {
            UseWriteStateAttribute attr = TypeConverterHelper.GetAttribute<UseWriteStateAttribute>(this);

            if (attr != null)
            {
                attr.Clear();
            }

            // Clearing is idempotent; the attribute is cleared even if WriteState is already None.
            if (WriteState != EWriteState.None)
            {
                WriteState = EWriteState.None;
            }
        }

        public void SetUIState(EUiState value_, bool set_)
        {
            // Passing None resets all flags whatever set_ is; other values set or clear only the
            // given bits.
            if (value_ == EUiState.None)
            {
                _uiState = value_;
            }
            else
            {
                if (set_)
                {
                    _uiState |= value_;
                }
                else
                {
                    _uiState &= ~value_;
                }
            }

            // Browsable and ReadOnly attributes must follow the flags so the property grid
            // reflects them.
            UpdateAttributes();             // e.g. browsable, readonly
        }

        public bool IsUIState(EUiState uiState_)
        {
            bool ret;

            // None is tested for equality because ANDing with zero would always give false.
            if (uiState_ == EUiState.None)
            {
                ret = _uiState == uiState_;
            }
            else
            {
                ret = (_uiState & uiState_) > 0;
            }

            return ret;
        }

        public void SetCloneMode(Color color_, bool set_)
        {
            // Items shown in edit mode are coloured; the others are greyed instead.
            if (set_)
            {
                if (IsUIState(EUiState.ShowEditMode))
                {
                    SetTextColor(color_, true);
                }
                else
                {
                    // Instead of doing it with color, set the ui state to grey
                    SetUIState(EUiState.ShowGrey, true);
                }
            }
            else
            {
                // Leaving clone mode clears the colour only if a colour attribute exists and
                // removes grey.
                SetTextColor(Color.Empty, false);
                SetUIState(EUiState.ShowGrey, false);
            }

			SetUIState(EUiState.CloneDeviceMode, set_);
		}

        /// <summary>
        /// Gets the data type
        /// </summary>
        public abstract EDataType DataType { get; }

        /// <summary>
        /// Unique id of this data item. The corresponding value defines the first value to be sent to the device.
        /// </summary>
        public EDataItem Id { get; protected internal set; }

        public string IdName
        {
            // Appends a trailing space, so callers can put the value right after it.
            get { return Id.GetEnumValue(EDataItem.MonthValue, true).GetName(true) + " "; }
        }
        
        /// <summary>
        /// Name of this data item (e.g. called from the UI).
        /// Used for device parameter check
        /// </summary>
        public string Name { get; internal set; }
        
        /// <summary>
        /// The unique name that is used by the UI
        /// </summary>
        public abstract string TranslatedName { get; }

        public string CategoryTranslatedName
        {
            get
            {
                string retVal = string.Empty;
                if (Category != null)
                {
                    // A category without a translation falls back to this item's Name.
                    try
                    {
                        retVal = Category.TranslatedName;
                    }
                    catch (NotImplementedException)
                    {
                        retVal = Name;
                    }
                }

                return retVal;
            }
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        // Retrieve the category this data item belongs to
        public DataItemCategory Category { get; set; }

        /// <summary>
        /// Available for all flows. Valid or not?
        /// </summary>
        public virtual bool Valid
        {
            get { return _valid; }
            set
            {
                _valid = value;
                // Changing validity recolours the text: red for invalid, black for valid.
                UpdateTextColor();
            }
        }

        public bool CategoryVisible { get; set; }

        public virtual bool Undefined
        {
            get { return _undefined; }
            set { _undefined = value; }
        }

        public virtual string PropertyName
        {
            get { return GetType().Name; }
        }

        public abstract bool Modified { get; set; }

        /// <summary>
        /// This parameter tells TryParser, if this value should be written.
        /// </summary>
        public virtual bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// This string returns the value as string (without name).
        /// </summary>
        public virtual string ValueAsString
        {
            get { return string.Empty; }
        }

		/// <summary>
		/// This property is false for all data items, but true for the data item collection.
		/// In the data item engine, the values within a collection should not be considered.
		/// Rather all data items, which have this property set to true, must be ignored.
		/// </summary>
		public virtual bool IsDataCollection
		{
			get { return false; }
		}

		/// <summary>
		/// The value of the given data item might depend on another data item, 
		/// e.g. the validity of the reader flag can depend on the value LCD 2 type.
		/// We need this notification, as data items are wrapped by several data item 
		/// collections and also as the given value might be within a data item collection.
		/// </summary>
		protected abstract bool UpdateUiDependency(bool set_, bool undoInProgress_);
        public abstract void ClearModify();
        public abstract bool UndoChange();

        /// <summary>
        /// If the parameters belong to a container (DataItemCategory.Container)
        /// then this contains the corresponding data item collection.
        /// </summary>
        public virtual DataItemCollection Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
            }
        }

        private void UpdateAttributes()
        {
            bool isVisible = IsUIState(EUiState.Visible);
            var browsAttr = TypeConverterHelper.GetAttribute<System.ComponentModel.BrowsableAttribute>(this);
            if (browsAttr != null)
            {
                // BrowsableAttribute has no public setter, so its private field "browsable" is
                // written through reflection; if the field is not found the attribute stays
                // unchanged.
                System.Reflection.FieldInfo fld = browsAttr.GetType().
                    GetField("browsable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (fld != null)
                {
                    fld.SetValue(browsAttr, isVisible);
                }
            }
            else
            {
                if (!isVisible)     // not visible -> set browsable attribute as not set
                {
                    browsAttr = new System.ComponentModel.BrowsableAttribute(false);
                    Attribute[] attrArray = { browsAttr };
                    // This Browsable(false) is registered on this instance only, like the ReadOnly
                    // attribute below.
                    TypeDescriptor.AddAttributes(this, attrArray);
                }
            }

            bool isReadOnly = IsUIState(EUiState.ReadOnly);
            var roAttr = TypeConverterHelper.GetAttribute<System.ComponentModel.ReadOnlyAttribute>(this);
            if (roAttr != null)
            {
                // Same reflection approach for the private "isReadOnly" field of
                // ReadOnlyAttribute.
                System.Reflection.FieldInfo fld = roAttr.GetType().
                    GetField("isReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (fld != null)
                {
                    fld.SetValue(roAttr, isReadOnly);
                }
            }
            else
            {
                if (isReadOnly)     // is read only => but attribute not added
                {
                    roAttr = new System.ComponentModel.ReadOnlyAttribute(true);
                    Attribute[] attrArray = { roAttr };
                    TypeDescriptor.AddAttributes(this, attrArray);
                }
            }
        }

        private void UpdateTextColor()
        {
            if (!_valid)
            {
                SetTextColor(_notValidColor, true);
            }
            else
            {
                // The valid colour only updates an existing colour attribute and never adds one,
                // so valid items without one keep the default.
                SetTextColor(_validColor, false);
            }
        }

        private void SetTextColor(Color color_, bool addIfNotExist_)
        {
            var colorAttr = TypeConverterHelper.GetAttribute<UseTextColorAttribute>(this);
            if (colorAttr != null)
            {
                colorAttr.Color = color_;
            }
            else
            {
                if (addIfNotExist_)
                {
                    Attribute[] attrArray = { new UseTextColorAttribute(color_) };
                    TypeDescriptor.AddAttributes(this, attrArray);
                }
            }
        }

        protected void SetValueChecker(ValueCheckerAttribute.ESecondaryValidation checkerType_)
        {
            // Without an integer value checker there is nothing to replace, so the request is
            // ignored.
            IntegerValueCheckerAttribute actualValChkAttr = TypeConverterHelper.GetIntValCheckerAttribute(this);
            if (actualValChkAttr == null)
            {
                return;
            }

            // Copies the limits of the original or additional checker into the active checker; any
            // other mode leaves it unchanged.
            if (checkerType_ == ValueCheckerAttribute.ESecondaryValidation.OriginalValues)
            {
                IntegerValueChecker1Attribute originalValChkAttr = TypeConverterHelper.GetAttribute<IntegerValueChecker1Attribute>(this);

                if (originalValChkAttr != null)
                {
                    actualValChkAttr.CopyFrom(originalValChkAttr);
                }
            }
            else if (checkerType_ == ValueCheckerAttribute.ESecondaryValidation.AdditionalValues)
            {
                IntegerValueChecker2Attribute additionalValChkAttr = TypeConverterHelper.GetAttribute<IntegerValueChecker2Attribute>(this);

                if (additionalValChkAttr != null)
                {
                    actualValChkAttr.CopyFrom(additionalValChkAttr);
                }
            }
        }

        protected object ConvertFromString(DbString dbStr_)
        {
            object ret = null;

            Type t = GetType();
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(t);

            try
            {
                // The converter of the concrete type is used; conversion errors are logged to the
                // console and rethrown.
                ret = converter.ConvertFrom(dbStr_);
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                throw;
            }

            return ret;
        }

        public virtual int CompareTo(object obj_)
        {
            if (obj_ == null)
            {
                // Null is rejected here, while the typed overload treats null as sorting before
                // this item.
                throw new ArgumentNullException("obj_");
            }

            var item = obj_ as DataItem;

            if (item != null)
            {
                return CompareTo(item);
            }
            else
            {
                string objType = GetType().Name;
                // MLHIDE
                string msg = "Comparison is only possible with instances of type {0}!";
                throw new ArgumentException(string.Format(msg, objType));
            }
        }

        public virtual int CompareTo(DataItem other_)
        {
            if (other_ == null)
            {
                return -1;
            }

            if (ReferenceEquals(other_, this))
            {
                return 0;
            }

            // Order: Id, then DataType, then Valid. The name is not compared, so Equals can be
            // true for items with different names.
            int val = Id.CompareTo(other_.Id);
            val = val != 0 ? val : (DataType.ToInt32() - other_.DataType.ToInt32());
            val = val != 0 ? val : Valid.CompareTo(other_.Valid);

            return val;
        }

        public override bool Equals(object obj_)
        {
            var item = obj_ as DataItem;
            return item != null && Equals(item);
        }

        public virtual bool Equals(DataItem other_)
        {
            return CompareTo(other_) == 0;
        }

        /// <summary>
        /// Hashes Id and DataType, e.g. hash = (17*23 + Id.GetHashCode())*23 + DataType.GetHashCode().
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            hash *= 23;
            hash += Id.GetHashCode();
            hash *= 23;
            hash += DataType.GetHashCode();

            return hash;
        }

        public virtual void ClearErroneus()
        {
            this.MarkErroneous(null);
        }

        /// <summary>
        /// Initial implementation: copies the value of Valid from item_.
        /// </summary>
        public virtual void CopyFrom(DataItem srcItem_)
        {
            if (srcItem_ == null)
            {
                throw new ArgumentNullException("srcItem_");
            }

            _valid = srcItem_._valid;
            _undefined = srcItem_._undefined;

            // Checked and the write state are kept on read-only targets, while validity is always
            // copied.
            if (!IsUIState(EUiState.ReadOnly))
            {
                _checked = srcItem_._checked;
                UpdateWriteState(srcItem_);
            }

            UpdateTextColor();
        }

        /// <summary>
        /// Implementation copies in CopyFrom itself into destItem_.
        /// </summary>
        /// <param name="destItem_"></param>
        public virtual void CopyTo(DataItem destItem_)
        {
            if (destItem_ == null)
            {
                return;
            }

            destItem_.CopyFrom(this);
        }

        internal virtual void UpdateFrom(DataItem item_)
        {
            if (item_ == null)
            {
                return;
            }

            // Only an item with the same Id may update this one.
            if (item_.Id != Id)
            {
                throw new ArgumentException("Ids don't match!", "item_");
            }

            Valid = item_.Valid;
            Name = item_.Name;
            Category = item_.Category;
        }

        protected override object Clone(int cloneLevel_)
        {
            // The clone's text colour is recomputed from its validity, since colour fields are not
            // cloned.
            object obj = base.Clone(cloneLevel_);
            ((DataItem)obj).UpdateTextColor();
            return obj;
        }

        // Create a dependency which allows to switch ReadOnly of the childItemCollection_
        // The parent is the current data item.
        // Use this function ONLY in initial UpdateUiDependency or AddUiDependency!
        protected void UpdateUiDependenciesReadOnly(DataItemCollection items_, EUiState uiState_, bool set_)
        {
            // The first call creates the collection and also registers dependencies via
            // AddUiDependency.
            if (_uiDependencyReadOnly == null)
            {
                _uiDependencyReadOnly = new DataItemIdCollection();
                AddUiDependency();
            }

            // Only the ReadOnly bit is forwarded to the dependent items; other flags are ignored.
            if (((uiState_ & EUiState.ReadOnly) > 0) && items_ != null)
            {
                _uiDependencyReadOnly.SetUIState(items_, EUiState.ReadOnly, set_);
            }
        }

		protected bool AddUiDependency(EDataItem parentItemId_, EDataItem childDataItem_)
        {
            bool ret = false;

            var thisItem = this as DataItemValueBase;

			// Only value items attached to a collection can register a dependency; the result
			// reports whether it was registered.
			if (thisItem != null && thisItem.ItemCollection != null)
			{
				thisItem.ItemCollection.AddItemDependency(parentItemId_, childDataItem_);
                ret = true;
			}

            return ret;
        }

        // Create a dependency which allows to switch ReadOnly of the childItemId_
        // The parent is the current data item.
        protected void AddUiDependencyReadOnly(EDataItem childItemId_)
        {
            if (_uiDependencyReadOnly == null)
            {
                _uiDependencyReadOnly = new DataItemIdCollection();
            }

            // Adding the same child twice has no effect.
            if (!_uiDependencyReadOnly.Contains(childItemId_))
            {
                _uiDependencyReadOnly.Add(childItemId_);
            }
        }

        public static EWriteState AttribToWriteState(UseWriteStateAttribute.EWriteState attrWriteState_)
        {
            EWriteState ret = EWriteState.None;

            switch (attrWriteState_)
            {
                case UseWriteStateAttribute.EWriteState.None:
                    ret = EWriteState.None;
                    break;

                case UseWriteStateAttribute.EWriteState.WasNoChanges:
                    ret = EWriteState.NoDifference;
                    break;

                case UseWriteStateAttribute.EWriteState.WasChanges:
                    ret = EWriteState.DifferenceFound;
                    break;

                case UseWriteStateAttribute.EWriteState.WasOkWritten:
                    ret = EWriteState.OkWritten;
                    break;

                case UseWriteStateAttribute.EWriteState.WasNotOkWritten:
                    ret = EWriteState.NotOkWritten;
                    break;

                // Any value outside the known set throws, so both mappings fail loudly on an
                // unknown value.
                default:
                    throw new ArgumentOutOfRangeException("attrWriteState_");
            }

            return ret;
        }

        public static UseWriteStateAttribute.EWriteState WriteStateToAttrib(EWriteState writeState_)
        {
            UseWriteStateAttribute.EWriteState ret = UseWriteStateAttribute.EWriteState.None;

            switch (writeState_)
            {
                case EWriteState.None:
                    ret = UseWriteStateAttribute.EWriteState.None;
                    break;

                case EWriteState.NoDifference:
                    ret = UseWriteStateAttribute.EWriteState.WasNoChanges;
                    break;

                case EWriteState.DifferenceFound:
                    ret = UseWriteStateAttribute.EWriteState.WasChanges;
                    break;

                case EWriteState.OkWritten:
                    ret = UseWriteStateAttribute.EWriteState.WasOkWritten;
                    break;

                case EWriteState.NotOkWritten:
                    ret = UseWriteStateAttribute.EWriteState.WasNotOkWritten;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("writeState_");
            }

            return ret;
        }

        public void SetValidFlagForTest(bool isValid_)
        {
            Valid = isValid_;
        }

        /// <summary>
        /// Several names share one bit; AesEnabled, RfCoding and Bit2 are all bit 2, and RadioMode,
        /// LongHeader and Bit3 are all bit 3. Which name applies depends on the device.
        /// </summary>
        [Flags]
        public enum ERfCfgBits
        {
            None                = 0x0000,
            Bit0                = (1 << 0),
            Bit1                = (1 << 1),
            AesEnabled          = (1 << 2),
            RfCoding            = (1 << 2),
            Bit2                = (1 << 2),
            RadioMode           = (1 << 3),
            LongHeader          = (1 << 3),
            Bit3                = (1 << 3),

            /// <summary>
            /// Bits 8 to 14 are day-of-week off flags; bits 4 to 7 have no names here.
            /// </summary>
            DayOfWeek07Off      = (1 << 8),
            DayOfWeek01Off      = (1 << 9),
            DayOfWeek02Off      = (1 << 10),
            DayOfWeek03Off      = (1 << 11),
            DayOfWeek04Off      = (1 << 12),
            DayOfWeek05Off      = (1 << 13),
            DayOfWeek06Off      = (1 << 14),
            MonthlyWalkByMode   = (1 << 15),

            // names the RF configuration items (029) use for the same bits
            bitRFOperationMode1 = Bit0,
            bitRFOperationMode2 = Bit1,
            bitTransmitting     = Bit0 | Bit1,
            bitRfCoding         = RfCoding,
            bitLongerHeader     = LongHeader,
            bitDayOfWeek07_off  = DayOfWeek07Off,
            bitDayOfWeek01_off  = DayOfWeek01Off,
            bitDayOfWeek02_off  = DayOfWeek02Off,
            bitDayOfWeek03_off  = DayOfWeek03Off,
            bitDayOfWeek04_off  = DayOfWeek04Off,
            bitDayOfWeek05_off  = DayOfWeek05Off,
            bitDayOfWeek06_off  = DayOfWeek06Off,
            bitDOWWOWB          = MonthlyWalkByMode,
        }

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemValueBase));
    }
}
