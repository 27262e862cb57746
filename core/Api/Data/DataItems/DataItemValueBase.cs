/*
 * Defines the value-carrying data item plus several small related types: a channel collection,
 * typed data-ready event argument classes and a database string wrapper. DataItemValueBase holds
 * two value groups, primary and secondary, each with an initial, a current and a previous value.
 * All writes go through one private SetValue routine, which compares with the stored value, stores
 * a private copy and, for the current primary value, can raise the Modified flag. ClearModify
 * makes the current values the new baseline and UndoChange restores them from it. DataItemsChannel
 * filters UI dependency notifications so that only items on the same channel, or items with no
 * channel, are informed.
 */
using System;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace Taldetec.Api.Data.DataItems
{
    #region DataItemValueBase

    /// <summary>
    /// The primary group always exists; the secondary group is only reported by the Value2-family
    /// getters once IsValue2Set has been switched on.
    /// </summary>
    [Serializable]
    public abstract class DataItemValueBase : DataItem,
        IDataItemValue,
        IDataItemValueGet,
        IMeasureUnitGet, IMeasureUnitSet, IMeasureUnitPluralGet,
        IComparable<DataItemValueBase>, IEquatable<DataItemValueBase>
    {
        #region Types constants and variables

        /// <summary>
        /// GetDefaultValue returns these two constants only when a current value exists; with no
        /// value it returns its own dash string instead.
        /// </summary>
        private const String InvalidValue = "x x x";
        private const String EmptyValue = "x x x";

        /// <summary>
        /// The only user in this class is CreateNewReference, which logs when it has to fall back
        /// to a deep copy.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemValueBase));

        /// <summary>
        /// Selects which of the two constants GetDefaultValue returns.
        /// </summary>
        protected enum EValueRepresentation
        {
            Invalid,
            Empty
        }

        #endregion

        // Initial value of the data item.
        // Initial value might be the read DB data, or the value read from the device.
        protected Object _initObjValue = null;

        // The only value of the DataItemValueBase: current value of the data item.
        // can only be changed from within the class itself. Property public Value allows access from
        // the outside of the class instance.
        protected Object _objValue = null;

        // The previous step value of the DataItemValueBase.
        protected Object _objValueLast = null;

        // Initial value and the current value of the second group of data item's value
        private Object _initObjValue2 = null;

        /// <summary>
        /// Current secondary value; the Value2 getter hides it behind IsValue2Set, so it can hold
        /// data while reading as null.
        /// </summary>
        private Object _objValue2 = null;

        // The previous step value of the DataItemValueBase.
        protected Object _objValue2Last = null;

        // The second validity flag for the second group of data item's value.
        private bool _isValue2Valid = false;

        // Culture is being used for Value conversions from string. If Culture == NULL then the current thread's culture will be used.
        private System.Globalization.CultureInfo _culture;

        // Modified flag is set to true when the Value member is changed.
        private bool _modified;

        // DevSaved flag is set to false when the Value member is changed.
        private bool _devSaved;

        // Attributes for this value. Attributes are general pairs of key/value for a data item value.
        // Attribute key is an EDataAttribute enum.
        private readonly DataValueDictionary _attributes = null;

        /// <summary>
        /// Owner and collection links are excluded from cloning by this attribute, so a clone does
        /// not carry them over.
        /// </summary>
        [Cloneable(false)]
        private DataItemValueBase _owner;

        [Cloneable(false)]
        private DataItemCollection _itemCollection;

        #region Properties

        /// <summary>
        /// Writing the initial value never touches Modified, ValueLast or the current value.
        /// </summary>
        public virtual Object InitValue
        {
            get { return _initObjValue; }
            set { SetValue(value, true, false, false); }
        }

        /// <summary>
        /// A setter write that changes the value moves the old value into ValueLast and sets
        /// Modified, which in turn sets Checked and clears errors; writing an equal value does
        /// nothing.
        /// </summary>
        public virtual Object Value
        {
            get { return _objValue; }
            set { SetValue(value, true); }
        }

        public Object ValueLast
        {
            get { return _objValueLast; }
            private set { _objValueLast = value; }
        }

        /// <summary>
        /// A throwing Equals is treated as a difference rather than propagated.
        /// </summary>
        public Boolean ValueDiffersFromLast
        {
            get
            {
                if (Value == null && ValueLast == null)
                    return false;

                if (Value == null || ValueLast == null)
                    return true;

                Boolean ret = true;
                try { ret = !ValueLast.Equals(Value); }
                catch { ret = true; }

                return ret;
            }
        }

        /// <summary>
        /// Read-only items never report a change. Byte arrays are compared by content, because
        /// InitValue and Value hold separate array copies and Equals on arrays compares references:
        /// init {1,2} against value {1,2} yields no change.
        /// </summary>
        public virtual Boolean HasChangedValue
        {
            get
            {
                Boolean isChanged = false;

                if (IsSetReadOnlyAttribute() || IsUIState(EUiState.ReadOnly))
                    isChanged = false;
                else
                    if (InitValue == null && Value == null)
                    isChanged = false;
                else if (InitValue == null || Value == null)
                    isChanged = true;
                else
                {
                    if (this as DataItemByteArray != null)
                    {
                        DataItemByteArray byteArray = this as DataItemByteArray;
                        if (Utils.CompareByteArrays(byteArray.ItemValue, byteArray.InitItemValue) != 0)
                            isChanged = true;
                    }
                    else if (!InitValue.Equals(Value))
                        isChanged = true;
                }

                return isChanged;
            }
        }

        /// <summary>
        /// The setter stores the value before checking the flag, so a null initial value leaves a
        /// not-yet-set secondary group switched off.
        /// </summary>
        public virtual Object InitValue2
        {
            get { return IsValue2Set ? _initObjValue2 : null; }
            set
            {
                SetValue(value, true, true, false);

                // could only happen inside "set"
                if (_initObjValue2 != null)
                    IsValue2Set = true;
            }
        }

        /// <summary>
        /// On first use the value is written as the initial value too, which switches the group on;
        /// the secondary branch of SetValue does not touch Modified.
        /// </summary>
        public virtual Object Value2
        {
            get { return IsValue2Set ? _objValue2 : null; }
            set
            {
                if (!IsValue2Set)
                    InitValue2 = value; // We need to change IsValue2Set flag after initial value was defined.

                SetValue2(value, true); // And then update normal value
            }
        }

        public virtual Object Value2Last
        {
            get { return IsValue2Set ? _objValue2Last : null; }
            private set { _objValue2Last = value; }
        }

        public Boolean Value2DiffersFromLast
        {
            get
            {
                if (!IsValue2Set)
                    return false;

                if (Value2 == null && Value2Last == null)
                    return false;

                if (Value2 == null || Value2Last == null)
                    return true;

                Boolean ret = true;
                try { ret = !Value2Last.Equals(Value2); }
                catch { ret = true; }

                return ret;
            }
        }

        /// <summary>
        /// Setting the flag also switches the secondary group on, but only if an initial secondary
        /// value is already stored.
        /// </summary>
        public virtual bool Valid2
        {
            get { return IsValue2Set ? _isValue2Valid : false; }
            set
            {
                _isValue2Valid = value;
                if (_initObjValue2 != null)
                    IsValue2Set = true;
            }
        }

        /// <summary>
        /// Switched on only by the InitValue2 and Valid2 setters (when an initial secondary value
        /// exists) and off by ClearValue2, which leaves the stored secondary objects in place.
        /// </summary>
        public virtual Boolean IsValue2Set { get; private set; } = false;

        public virtual Boolean HasChangedValue2
        {
            get
            {
                if (!IsValue2Set)
                    return false;

                Boolean isChanged = false;

                if (IsSetReadOnlyAttribute() || IsUIState(EUiState.ReadOnly))
                    isChanged = false;
                else
                    if (InitValue2 == null && Value2 == null)
                    isChanged = false;
                else if (InitValue2 == null || Value2 == null)
                    isChanged = true;
                else
                {
                    if (this as DataItemByteArray != null)
                    {
                        DataItemByteArray byteArray = this as DataItemByteArray;
                        if (Utils.CompareByteArrays(byteArray.ItemValue2, byteArray.InitItemValue2) != 0)
                            isChanged = true;
                    }
                    else if (!InitValue2.Equals(Value2))
                        isChanged = true;
                }

                return isChanged;
            }
        }

        /* this allows access from UI data conversions*/

        public DataItemValueBase ItemValueBase { get { return this; } }

        public DataItemCollection ItemCollection
        {
            get { return _itemCollection; }
            set { _itemCollection = value; }
        }

        /// <summary>
        /// A new parent lends its collection only when this item has none, so an explicitly
        /// assigned collection is kept.
        /// </summary>
        public override DataItemCollection Parent
        {
            get { return base.Parent; }
            set
            {
                base.Parent = value;
                if (base.Parent != null && ItemCollection == null)
                    ItemCollection = base.Parent.ItemCollection;
            }
        }

        /// <summary>
        /// Becoming modified marks the item as not saved to the device. Every assignment of true,
        /// even a repeated one, sets Checked and clears errors again.
        /// </summary>
        public override Boolean Modified
        {
            get { return _modified; }
            set
            {
                if (value != _modified)
                {
                    _modified = value;
                    if (_modified)
                        _devSaved = false;
                }

                if (_modified)
                {
                    Checked = true;
                    ClearErroneus();
                }
            }
        }

        public Boolean DevSaved
        {
            get { return _devSaved; }
            set { _devSaved = value; }
        }

        /// <summary>
        /// Unmodified or read-only items count as saved regardless of the stored flag.
        /// </summary>
        public Boolean DevSavedSpecial
        {
            get
            {
                if (!Modified || ReadOnly)
                    return true;
                else
                    return _devSaved;
            }

            set { _devSaved = value; }
        }

        String _measureUnit = String.Empty;

        String IMeasureUnitGet.MeasureUnit
        {
            get { return _measureUnit; }
        }

        // it is important for plural form may differ from it's singular form
        // for some languages (russian, for example). Default is non-plural form
        String IMeasureUnitPluralGet.MeasureUnitPlural
        {
            get { return ((IMeasureUnitGet) this).MeasureUnit; }
        }

        public string MeasureUnit
        {
            get { return ((IMeasureUnitGet) this).MeasureUnit; }
            set { ((IMeasureUnitSet) this).MeasureUnit = value; }
        }

        protected virtual Boolean IsValuePlural { get { return false; } }

        String IMeasureUnitSet.MeasureUnit
        {
            set { _measureUnit = value; }
        }

        /// <summary>
        /// With no culture set, the thread's current culture is used. A neutral culture is replaced
        /// by a specific one, for example "de" becomes "de-DE", so number and date formats are
        /// available; this creates a new CultureInfo on each read.
        /// </summary>
        public CultureInfo Culture
        {
            get 
            {
                CultureInfo ret = _culture;
                if (ret == null)
                    ret = Thread.CurrentThread.CurrentCulture;

                if (ret.IsNeutralCulture)
                    ret = CultureInfo.CreateSpecificCulture(ret.Name);

                return ret; 
            }
            set { _culture = value; }
        }

        /* this allows to have the structure of items inside the parent DataItemValueBase object */
        public DataItemValueBase Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// The new state is pushed to the owner through UpdateCheckedState, whose own Checked
        /// setter pushes it further up, so a whole owner chain follows.
        /// </summary>
        public override Boolean Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                base.Checked = value;
                if (Owner != null)
                    Owner.UpdateCheckedState(Checked);
            }
        }
        #endregion

        #region Construction

        protected DataItemValueBase() : this(null, EDataItem.None, null, false, null)
        {
            // Do not throw or log - this is default constructor
        }

        /// <summary>
        /// SetValues stores the same value as initial and current without raising Modified. Only
        /// this constructor marks the item as saved to the device.
        /// </summary>
        protected DataItemValueBase (DataItemCollection itemCollection_, Int32 id_, String name_, Object objValue_, Boolean isValid_, DataItemCategory category_)
            : base (id_, name_, isValid_, category_)
        {
            ItemCollection = itemCollection_;
            SetValues(objValue_);
            _devSaved = true;
        }

        protected DataItemValueBase(DataItemCollection itemCollection_, EDataItem eId_, Object objValue_, Boolean isValid_, DataItemCategory category_)
            : base (eId_, isValid_, category_)
        {
            ItemCollection = itemCollection_;
            SetValues(objValue_);
        }

        /// <summary>
        /// The secondary value and validity are stored, but IsValue2Set stays false, so the Value2
        /// getters return null until the InitValue2 or Valid2 setter switches the group on.
        /// </summary>
        protected DataItemValueBase(DataItemCollection itemCollection_, Int32 id_, String name_, Object objValue_, Boolean isValid_,
            Object objValue2_, Boolean isValid2_, DataItemCategory category_)
            : base (id_, name_, isValid_, category_)
        {
            ItemCollection = itemCollection_;
            SetValues(objValue_);
            SetValues(objValue2_, true);
            _isValue2Valid = isValid2_;
        }
        #endregion

        /// <summary>
        /// Writes the current secondary value; respectModified_ has no effect in the secondary
        /// branch of SetValue.
        /// </summary>
        private Boolean SetValue2(Object objValue_, Boolean respectModified_)
        {
            return SetValue(objValue_, false, true, respectModified_);
        }

        /// <summary>
        /// Writes the current primary value; Modified is raised only when respectModified_ is true.
        /// </summary>
        private Boolean SetValue(Object objValue_, Boolean respectModified_)
        {
            return SetValue(objValue_, false, false, respectModified_);
        }

        // controlling writing into value:
        // (1) itself (setInitValue_ true/false)
        //      (1.a) setting normal value of data item (setValue2_ false)
        //      (1.b) setting secondary value of data item (setValue2_ true)
        // (2) undo val < - initial val commands:
        // (2.a) itself (setInitValue_ == false)
        // (2.b) initial value (setInitValue_ == true)
        // Regarding access from outside world "newly created" value is initial value
        // since it is a value which has never been saved yet.
        // Setting values from device is followed by setting initial value first and then
        // by setting the actual value - but the actual value is always saved as InitValue.
        // Thus when any value requires setting up from device - we setup init value first 
        // and then the actual value
        private Boolean SetValue
            (Object objValue_, Boolean setInitValue_, Boolean setValue2_, Boolean respectModified_)
        {
            // Picks the stored object to compare against: initial or current, from the primary or
            // secondary group. The method returns whether a write happened.
            Boolean hasChanged = false;
            Object valObject1 = null;
            Object valObject2 = objValue_;

            if (!setValue2_)
            {
                if (setInitValue_) valObject1 = _initObjValue;
                else valObject1 = _objValue;
            }
            else
            {
                if (setInitValue_) valObject1 = _initObjValue2;
                else valObject1 = _objValue2;
            }

            // Null replacing null is not a change and leaves ValueLast untouched.
            if (valObject1 == null && valObject2 == null) return false;

            // Equality is decided by the old value's Equals. A switch between null and non-null is
            // always a change.
            if (valObject1 != null && valObject2 != null)
            {
                if (!valObject1.Equals(valObject2))
                    hasChanged = true;
            }
            else hasChanged = true;

            // Example: Value 5, then Value = 7 gives current 7, last 5 and true. Setting 7 again
            // returns false and last stays 5.
            if (hasChanged)
            {
                // The stored value is copied so later changes to the caller's reference (string,
                // byte[], TaldetecDateTime or deep copy) cannot alter InitValue or Value.
                valObject2 = CreateNewReference(valObject2);

                if (!setValue2_)
                {
                    if (setInitValue_) _initObjValue = valObject2;
                    else
                    {
                        _objValue = valObject2;
                        // Only writes to the current value record the previous one; initial-value
                        // writes keep no history.
                        _objValueLast = valObject1;
                        if (respectModified_)
                        {
                            Modified = true;
                            ClearErroneus();
                        }
                    }
                } else
                {
                    if (setInitValue_) _initObjValue2 = valObject2;
                    else
                    {
                        _objValue2 = valObject2;
                        _objValue2Last = valObject1;
                    }
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// Gives stored values an instance of their own. Strings, byte arrays and TaldetecDateTime
        /// get cheap copies; anything else falls back to the DeepCopy extension with a debug log
        /// entry.
        /// </summary>
        private static object CreateNewReference(object inst_)
        {
            if (inst_ == null)
                return null;

            var type = inst_.GetType();
            if (type.IsValueType)
                return inst_; // value types are automatically copied by assignment

            object result = null;

            var str = inst_ as string; 
            var bytes = inst_ as byte[];
            var dt = inst_ as TaldetecDateTime;

            if (str != null)
                result = string.Copy(str);
            else if (bytes != null)
                result = bytes.Clone();
            else if (dt != null)
                result = dt.Clone();
            else
            {
                _log.DebugFormat("DataItemValueBase: Type={0}; DeepCopy is necessary!", type.Name);

                result = inst_.DeepCopy();
            }

            return result;
        }

        /// <summary>
        /// Initial is written before current, and each call makes its own copy, so the two never
        /// share an instance.
        /// </summary>
        private void SetValues(Object objValue_, Boolean setValues2_ = false)
        {
            SetValue(objValue_, true, setValues2_, false);
            SetValue(objValue_, false, setValues2_, false);
        }

        /// <summary>
        /// A null value yields an empty string, not null.
        /// </summary>
        public override String ToString()
        {
            String result = String.Empty;

            if (Value != null)
                result = Value.ToString();

            return result;
        }

        /// <summary>
        /// For each UpdateValueChecker attribute on this item's type, finds the item named by its
        /// Id and switches that item's checker. OriginalValues is chosen only when this value and
        /// the attribute's default both convert to int and are equal (Value "3" with default 3);
        /// unconvertible or different values keep AdditionalValues.
        /// </summary>
        public override void UpdateReferencedValueCheckers()
        {
            // Iterate over property's attributes (do not access ItemCollection - it's a cloning issue!)
            // (DataItem's copying mechanism is designed to work without ItemCollection's properties!)
            AttributeCollection collection = TypeDescriptor.GetAttributes(this);
            foreach (Attribute attr in collection)
            {
                UpdateValueCheckerAttribute uv = attr as UpdateValueCheckerAttribute;
                if (uv != null)
                {
                    DataItemCollection collectionOwner = ItemCollection;
                    if (collectionOwner != null)
                    {
                        DataItemValueBase di = collectionOwner.Find(uv.Id);
                        if (di != null)
                        {
                            ValueCheckerAttribute.ESecondaryValidation validationMode =
                                ValueCheckerAttribute.ESecondaryValidation.AdditionalValues;
                            if (Value != null)
                            {
                                int currentValue;
                                int defaultValue;
                                if (ConvertToType(Value, out currentValue) &&
                                    ConvertToType(uv.DefaultValue, out defaultValue) &&
                                    currentValue == defaultValue)
                                    validationMode = ValueCheckerAttribute.ESecondaryValidation.OriginalValues;
                            }
                            di.SetValueChecker(validationMode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the current values the new initial baseline. The current-value write in SetValues
        /// compares a value with itself, so ValueLast is kept. Setting Checked to false also
        /// propagates to the owner.
        /// </summary>
        public override void ClearModify()
        {
            _modified = false;
            _devSaved = true;
            Checked = false;

            SetValues(_objValue);
            if (IsValue2Set)
                SetValues(_objValue2, true);
        }

        /// <summary>
        /// Restores current values from the initial ones without raising Modified, so ValueLast
        /// receives the discarded value. The result is true when anything changed, including the
        /// modified, saved or checked flags.
        /// </summary>
        public override bool UndoChange()
        {
            bool hasChanged = false;

            hasChanged = SetValue(InitValue, false);
            if (IsValue2Set)
            {
                bool b = SetValue2(InitValue2, false);
                if (!hasChanged)
                    hasChanged = b;
            }

            if (_modified)
            {
                _modified = false;
                hasChanged = true;
            }

            if (_devSaved == false)
            {
                _devSaved = true;
                hasChanged = true;
            }

            if (Checked)
            {
                Checked = false;
                hasChanged = true;
            }

            return hasChanged;
        }

        public virtual string GetInvalidValueRepresentation()
        {
            var ret = GetDefaultValue(EValueRepresentation.Invalid);
            return ret;
        }

        public virtual string GetUndefinedValueRepresentation()
        {
            var ret = GetDefaultValue(EValueRepresentation.Empty);
            return ret;
        }

        // derived classes may process change in parent's value
        public virtual void ParentValueChanged()
        {
        }

        /// <summary>
        /// Only hides the secondary group; its stored values return if the group is switched on
        /// again.
        /// </summary>
        public virtual void ClearValue2()
        {
            IsValue2Set = false;
        }

        /// <summary>
        /// Exchanges the primary and secondary groups through their properties. The Value write can
        /// raise Modified, Checked and error clearing, so _modified is reset at the end, while
        /// Checked and _devSaved keep whatever the Value write gave them.
        /// </summary>
        public virtual Boolean SwapValues()
        {
            if (!IsValue2Set)
                return false;

            Object tmpObject = InitValue2;
            Object tmpObject2 = Value2;
            Object tmpObject3 = Value2Last;
            Boolean tmpBool = Valid2;

            InitValue2 = InitValue;
            Value2 = Value;
            // The Last assignments come after the value assignments because each value write
            // overwrites Last with the replaced value.
            Value2Last = ValueLast;
            Valid2 = Valid;

            InitValue = tmpObject;
            Value = tmpObject2;
            ValueLast = tmpObject3;
            Valid = tmpBool;

            _modified = false;

            return true;
        }

        /// <summary>
        /// Restores the full state of another item. Each Last value is written as the current value
        /// first and the real current value second, so SetValue records the source's Last. Example:
        /// own 1, source last 2 and value 3 give 2 with last 1, then 3 with last 2. If the source's
        /// last equals its value, the second write is skipped and this item's former value stays as
        /// Last.
        /// </summary>
        public void CopyFrom(DataItemValueBase srcValue_)
        {
            if (srcValue_ == null)
                throw new ArgumentNullException("srcValue_");

            SetValue(srcValue_._initObjValue, true, false, false);
            SetValue(srcValue_._initObjValue2, true, true, false);
            SetValue(srcValue_._objValueLast, false);
            SetValue(srcValue_._objValue, false);
            SetValue2(srcValue_._objValue2Last, false);
            SetValue2(srcValue_._objValue2, false);
            // The Valid2 setter may switch the secondary group on, so it is switched back off when
            // the source's group is unset.
            Valid2 = srcValue_._isValue2Valid;
            if (!srcValue_.IsValue2Set)
                ClearValue2();

            base.CopyFrom(srcValue_);

            // CopyFrom is used for state restoring.
            if (!IsUIState(EUiState.ReadOnly))
            {
                _devSaved = srcValue_._devSaved;
                _modified = srcValue_._modified;
            }
        }

        /// <summary>
        /// A null destination is ignored rather than rejected.
        /// </summary>
        public virtual void CopyTo(DataItemValueBase destValue_)
        {
            if (destValue_ == null)
                return;

            destValue_.CopyFrom(this);
        }

        /// <summary>
        /// Tries, in order: CastToType with this item's culture, CastToType without one, the source
        /// type's TypeConverter, then the target type's TypeConverter. Converter exceptions only
        /// move on to the next step, so the method returns false instead of throwing.
        /// </summary>
        public Boolean ConvertToType<T>(Object value_, out T ret_)
        {
            ret_ = default(T);
            if (value_ == null)
                return false;

            Boolean converted = value_.CastToType(Culture, out ret_);
            if (!converted && (Culture != null))
                converted = value_.CastToType(out ret_);

            if (!converted)
            {
                var converter1 = TypeDescriptor.GetConverter(value_.GetType());

                if (converter1.CanConvertTo(typeof (T)))
                {
                    try { ret_ = (T) converter1.ConvertTo(value_, typeof (T)); converted = true; }
                    catch { converted = false; }
                }
            }

            if (!converted)
            {
                var converter2 = TypeDescriptor.GetConverter(typeof (T));

                if (converter2.CanConvertFrom(value_.GetType()))
                {
                    try { ret_ = (T) converter2.ConvertFrom(value_); converted = true; }
                    catch { converted = false; }
                }
            }

            return converted;
        }

        /// <summary>
        /// Failed conversions yield default(T), which cannot be told apart from a genuine default
        /// value.
        /// </summary>
        public T ConvertToType<T>(Object value_)
        {
            T ret;
            if (!ConvertToType(value_, out ret))
                ret = default(T);

            return ret;
        }


        /// <summary>
        /// Subclasses choose the form by overriding IsValuePlural, which is false here.
        /// </summary>
        public String GetMeasureUnitInCorrectForm()
        {
            String retVal;
            if (IsValuePlural)
                retVal = ((IMeasureUnitPluralGet) this).MeasureUnitPlural;
            else
                retVal = ((IMeasureUnitGet) this).MeasureUnit;

            return retVal;
        }

        /// <summary>
        /// Items that are not value items are ignored. Attributes are merged only when both sides
        /// have a dictionary.
        /// </summary>
        internal override void UpdateFrom(DataItem item_)
        {
            DataItemValueBase di = item_ as DataItemValueBase;
            if (di == null)
                return;

            CopyFrom(di);

            if (_attributes != null && di._attributes != null)
                _attributes.UpdateFrom(di._attributes, false);
        }
        #region Protected methods

        /// <summary>
        /// With no current value the dash string is returned whatever valueRep_ asks for.
        /// </summary>
        protected virtual String GetDefaultValue(EValueRepresentation valueRep_)
        {
            String invalidString = "-"; // unfortunately, VerifiedTextBox expects an string which must not be empty

            if (_objValue != null)
            {
                if (valueRep_ == EValueRepresentation.Empty)
                    invalidString = EmptyValue;
                else
                    invalidString = InvalidValue;
            }

            return invalidString;
        }

        /// <summary>
        /// Called from a child's Checked setter; assigning Checked here continues the propagation
        /// upwards.
        /// </summary>
        protected virtual void UpdateCheckedState(Boolean isChecked_)
        {
            Checked = isChecked_;
        }

        /// <summary>
        /// Only a value that was set or undone notifies the collection, which is given this item's
        /// Id and the item itself.
        /// </summary>
        protected override bool UpdateUiDependency(bool set_, bool undoInProgress_)
        {
            bool result = false;
            if (set_ || undoInProgress_)
            {
                if (ItemCollection != null)
                    result = ItemCollection.UpdateUiDependencies(Id, this, undoInProgress_);
            }

            return result;
        }

        /// <summary>
        /// Only items implementing IDataItemDependentValueGet react, and an item never reacts to
        /// its own change.
        /// </summary>
        public virtual void UpdateUiDependency(DataItemValueBase diValChanged_, bool undoInProgress_)
        {
            if (diValChanged_ == null)
                return;

            var setter = this as IDataItemDependentValueGet;
            if (setter == null) // No action is need
                return;
            else
                if (ReferenceEquals(diValChanged_, this)) // The same dataItem
                return;

            setter.ModifyDependentValues(diValChanged_, undoInProgress_);
        }

        #endregion
        #region IComparable<DataItemValueBase> Members

        /// <summary>
        /// Base item comparison decides first; values are compared only on a tie. Null sorts before
        /// non-null. When neither value is IComparable, differing values return -1 and equal ones
        /// 0. Example: 5 against 7 gives a negative result through int's CompareTo.
        /// </summary>
        public virtual int CompareTo(DataItemValueBase other_)
        {
            if (other_ == null)
                return 1;

            int ret = base.CompareTo((DataItem)other_);
            if (ret == 0)
            {
                IComparable thisValue = Value as IComparable;
                IComparable otherValue = other_.Value as IComparable;

                if (thisValue == null && otherValue == null)
                {
                    if (Value != null && other_.Value != null)
                    {
                        if (!other_.Value.Equals(Value))
                            return -1;
                    }
                    else
                    {
                        if (Value == null && other_.Value != null)
                            return -1;
                        else if (Value != null && other_.Value == null)
                            return 1;
                    }

                    return 0;
                }
                else
                    if (thisValue == null)
                    return -1;
                else if (otherValue == null)
                    return 1;

                ret = thisValue.CompareTo(otherValue);
            }

            return ret;
        }

        /// <summary>
        /// Equality means the same base ordering and equal values as defined by CompareTo.
        /// </summary>
        public virtual bool Equals(DataItemValueBase other_)
        {
            return (CompareTo(other_) == 0);
        }
        #endregion
        #region Overrided membres: GetHashCode, CompareTo, Equals

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A non-item argument is first converted to a DataItemValueBase through ConvertToType and
        /// only then handed to the base comparison.
        /// </summary>
        public override int CompareTo(object obj_)
        {
            if (obj_ == null)
                throw new ArgumentNullException("obj_");

            DataItemValueBase dataItemValueBaseOther = obj_ as DataItemValueBase;
            if (dataItemValueBaseOther != null)
                return CompareTo(dataItemValueBaseOther);
            else
            {
                DataItemValueBase dataItemValueBaseFromObject;
                if (this.ConvertToType(obj_, out dataItemValueBaseFromObject))
                    return CompareTo(dataItemValueBaseFromObject);

                return base.CompareTo(obj_);
            }
        }

        public override int CompareTo(DataItem other_)
        {
            DataItemValueBase dataItemValueBaseOther = other_ as DataItemValueBase;
            if (dataItemValueBaseOther != null)
                return CompareTo(dataItemValueBaseOther);

            return base.CompareTo(other_);
        }

        public override Boolean Equals(Object obj_)
        {
            DataItemValueBase dataItemValueBaseOther = obj_ as DataItemValueBase;
            if (dataItemValueBaseOther != null)
                return Equals(dataItemValueBaseOther);

            return base.Equals(obj_);
        }

        public override Boolean Equals(DataItem other_)
        {
            DataItemValueBase dataItemValueBaseOther = other_ as DataItemValueBase;
            if (dataItemValueBaseOther != null)
                return Equals(dataItemValueBaseOther);

            return base.Equals(other_);
        }
        #endregion
        /// <summary>
        /// Creation is refused only when the parameters demand a collection and this item does not
        /// implement IDataCollection.
        /// </summary>
        public virtual Boolean DoCreateNewItem(DataItemCreationParameters dataParams_)
        {
            // Check: restriction on item's creation is the type's content
            if (!dataParams_.OnlyIfCollection)
                return true;

            // Check: item is of the collection type
            if (this is IDataCollection)
                return true;

            return false;
        }

        /// <summary>
        /// The copy gets its own value objects (see CreateNewReference), so changing a value in
        /// place (e.g. a date through CopyFrom) does not change the original.
        /// </summary>
        protected override object Clone(int cloneLevel_)
        {
            // The six value fields are replaced after the base clone, so anything base.Clone put
            // there is overwritten with fresh copies.
            var clone = (DataItemValueBase)base.Clone(cloneLevel_);
            clone._initObjValue = CreateNewReference(_initObjValue);
            clone._objValue = CreateNewReference(_objValue);
            clone._objValueLast = CreateNewReference(_objValueLast);
            clone._initObjValue2 = CreateNewReference(_initObjValue2);
            clone._objValue2 = CreateNewReference(_objValue2);
            clone._objValue2Last = CreateNewReference(_objValue2Last);
            return clone;
        }

        /// <summary>
        /// Only the UserIdR and UserIdW items are trimmed, and only when the text ends with the
        /// exact six-character suffix: "abc / ***" becomes "abc". This is the reverse of
        /// AddPdwFakeTail.
        /// </summary>
        public static string TryCutPdwFakeTail(DataItemValueBase item_, string result_)
        {
            if (item_ != null && (item_.Id == EDataItem.UserIdR || item_.Id == EDataItem.UserIdW))
            {
                if (result_.Length > 3 && result_.EndsWith(" / ***"))
                {
                    int index = result_.Length - " / ***".Length;
                    result_ = result_.Substring(0, index);
                }
            }

            return result_;
        }

        /// <summary>
        /// Appends the suffix unconditionally; a null input yields the suffix alone, since string
        /// concatenation treats null as empty.
        /// </summary>
        public static string AddPdwFakeTail(string src_)
        {
            string result = src_ + " / ***";
            return result;
        }

    }
    #endregion

    #region DataItemCollection

    /// <summary>
    /// A read-only, initially invisible collection describing one channel. Its medium is passed to
    /// the base constructor as the item's value.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Api.Data.PropertyGrid.DataItemCollectionChannelDataConverter))]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemsChannel : DataItemCollection, IComparable<DataItemsChannel>, IEquatable<DataItemsChannel>
    {
        /// <summary>
        /// Channel3 is also the upper bound checked by IsValid.
        /// </summary>
        public const int Channel0 = 0;
        public const int Channel1 = 1;
        public const int Channel2 = 2;
        public const int Channel3 = 3;

        /// <summary>
        /// What the channels of a heat meter measure; channels 2 and 3 are the pulse inputs (see
        /// IsImp).
        /// </summary>
        public enum ChannelNumber
        {
            Heat = Channel0,
            Cold = Channel1,
            Imp1 = Channel2,
            Imp2 = Channel3,
        }

        public int Channel { get; private set; }
        public EMedium Medium { get; private set; }

        public int ManufactureId { get; set; }

        /// <summary>
        /// Every overload ends in the UInt32 constructor; an int medium is cast to uint, so -1
        /// becomes 4294967295.
        /// </summary>
        public DataItemsChannel(DataItemCollection itemCollection_, EDataItem id_, String name_, int channel_, EMedium eMedium_, int manufactureId_, Boolean isValid_, DataItemCategory category_)
            : this(itemCollection_, id_, name_, channel_, eMedium_.ToUInt32(), manufactureId_, isValid_, category_)
        {
        }

        public DataItemsChannel(DataItemCollection itemCollection_, EDataItem id_, String name_, int channel_, int medium_, int manufactureId_, Boolean isValid_, DataItemCategory category_)
            : this(itemCollection_, id_, name_, channel_, (uint)medium_, manufactureId_, isValid_, category_)
        {
        }

        /// <summary>
        /// The two UI-state calls come after the base constructor, so they override whatever state
        /// the base set.
        /// </summary>
        public DataItemsChannel(DataItemCollection itemCollection_, EDataItem id_, String name_, int channel_, UInt32 medium_, int manufactureId_, Boolean isValid_, DataItemCategory category_)
            : base(itemCollection_, (int)id_, name_, medium_, isValid_, category_)
        {
            Channel = channel_;
            Medium = (EMedium)medium_;
            ManufactureId = manufactureId_;
            SetUIState(EUiState.Visible, false); // Invisible by default
            SetUIState(EUiState.ReadOnly, true); // All parameters within this collection are READ_ONLY
        }

        #region Implementation of IComparable<DataItemsChannel>
        /// <summary>
        /// Medium decides first and the base collection comparison breaks ties; the channel number
        /// is not compared.
        /// </summary>
        public virtual int CompareTo(DataItemsChannel other_)
        {
            if (other_ == null)
                return 1;

            int ret = Medium.CompareTo(other_.Medium);
            if (ret != 0)
                return ret;

            return base.CompareTo((DataItemCollection)other_);
        }
        #endregion
        #region Implementation of DataItemValueBase's collateral base methods
        /// <summary>
        /// Other objects fall through to the base value comparison.
        /// </summary>
        public override int CompareTo(Object obj_)
        {
            int ret = 0;

            DataItemsChannel ch = obj_ as DataItemsChannel;
            if (ch != null)
                ret = this.CompareTo(ch);
            else
                ret = base.CompareTo(obj_);

            return ret;
        }

        public virtual Boolean Equals(DataItemsChannel other_)
        {
            return (CompareTo(other_) == 0);
        }
        #endregion
        #region Overriden DataItemValueBase members

        /// <summary>
        /// Shows the numeric channel and the Medium enum's name rather than a looked-up
        /// translation.
        /// </summary>
        public override String TranslatedName
        {
            get { return String.Format("Channel {0}, medium {1}", Channel, Medium); }
        }

        /// <summary>
        /// Notifications pass when the two items share a channel, or when either side has no
        /// channel (kept at -1). Example: channel 1 informed of channel 1 passes, channel 0
        /// informed of channel 2 is dropped, and an item without a channel always passes.
        /// </summary>
        protected override void UpdateUiDependency 
            (DataItemValueBase diVal2Inform_, DataItemValueBase diValChanged_, bool undoInProgress_)
        {
            if (diVal2Inform_ == null)
                return;

            // Assuming:
            // -1 means invalid channel
            int channel2Inform = -1;
            int channelChanged = -1;

            var diGr = diVal2Inform_ as DataItemsChannel;
            var iDataChannel = diVal2Inform_ as IDataChannel;

            if (diGr != null)
            {
                channel2Inform = diGr.Channel;
            }
            else if (iDataChannel != null)
            {
                channel2Inform = iDataChannel.ChannelNumber;
            }

            diGr = diValChanged_ as DataItemsChannel;
            iDataChannel = diValChanged_ as IDataChannel;
            if (diGr != null)
            {
                channelChanged = diGr.Channel;
            }
            else if (iDataChannel != null)
            {
                channelChanged = iDataChannel.ChannelNumber;
            }

            Boolean update = false;
            if (channel2Inform < 0 || channelChanged < 0)
                update = true;
            else if (channel2Inform == channelChanged)
                update = true;

            if (update)
                base.UpdateUiDependency(diVal2Inform_, diValChanged_, undoInProgress_);
        }

        /// <summary>
        /// Any number above 1 counts as a pulse input, including numbers outside the valid range
        /// such as 7.
        /// </summary>
        public static bool IsImp(int channelNumber_)
        {
            var res = channelNumber_ > 1;
            return res;
        }

        /// <summary>
        /// Accepts 0 through 3 inclusive.
        /// </summary>
        public static Boolean IsValid(int channelNumber_)
        {
            var ret = (channelNumber_ >= 0) && (channelNumber_ <= Channel3);
            return ret;
        }
        #endregion

        /// <summary>
        /// Converts through the TypeConverter registered for DataItemMediumBase and returns the
        /// result untyped.
        /// </summary>
        protected object GetMediumFromString(DbString dbString_)
        {
            var converter = TypeDescriptor.GetConverter(typeof(Device.DataItemMediumBase));
            var v = converter.ConvertFrom(dbString_);
            return v;
        }
    }
    #endregion

    /// <summary>
    /// Data-ready arguments for an I-type set. The count is the set's size, or -1 for a null set.
    /// </summary>
    public class DataItemsSetIdentEventArgs : DataReadyEventArgs
    {
        public DataItemsSetIdentEventArgs(DataItemsSet data_) 
            : base ((int)EDataType.I, (data_ != null) ? data_.Count : -1, data_)
        {
        }

        public DataItemsSetIdentEventArgs(Threading.EAction actionId_, DataItemsSet data_)
            : base(actionId_, (int)EDataType.I, (data_ != null) ? data_.Count : -1, data_)
        {
        }
    }

    /// <summary>
    /// Same pattern as the I-type arguments, tagged as R data.
    /// </summary>
    public class DataItemsSetREventArgs : DataReadyEventArgs
    {
        public DataItemsSetREventArgs(DataItemsSet data_) 
            : base ((int)EDataType.R, (data_ != null) ? data_.Count : -1, data_)
        {
        }

        public DataItemsSetREventArgs(Threading.EAction actionId_, DataItemsSet data_) 
            : base (actionId_, (int)EDataType.R, (data_ != null) ? data_.Count : -1, data_)
        {
        }
    }

    /// <summary>
    /// Same pattern as the I-type arguments, tagged as W data.
    /// </summary>
    public class DataItemsSetWEventArgs : DataReadyEventArgs
    {
        public DataItemsSetWEventArgs(DataItemsSet data_) 
            : base((int)EDataType.W, (data_ != null) ? data_.Count : -1, data_)
        {
        }

        public DataItemsSetWEventArgs(Threading.EAction actionId_, DataItemsSet data_)
            : base(actionId_, (int)EDataType.W, (data_ != null) ? data_.Count : -1, data_)
        {
        }
    }

    /// <summary>
    /// Unlike the other argument classes, the count is always -1, even for a non-null set.
    /// </summary>
    public class DataItemsSetWpEventArgs : DataReadyEventArgs
    {
        public DataItemsSetWpEventArgs(DataItemsSet data_)
            : base((int)EDataType.Wp, -1, data_)
        {
        }

        public DataItemsSetWpEventArgs(Threading.EAction actionId_, DataItemsSet data_)
            : base(actionId_, (int)EDataType.Wp, -1, data_)
        {
        }
    }

    /// <summary>
    /// Wraps a string read from the database. ToString marks an uninitialized wrapper instead of
    /// returning null.
    /// </summary>
    public class DbString : CommonDataString
    {
        public DbString(string data_) : base(data_)
        {
        }

        public override string ToString()
        {
            if (Data != null)
                return Data;

            return "<Not initialized db string>";
        }

        public bool ContainsDecimalSeparator()
        {
            if (Data == null)
                return false;

            // Only '.' is checked, regardless of any culture's decimal separator.
            bool ret = Data.IndexOf('.') >= 0;
            return ret;
        }
    }
}
