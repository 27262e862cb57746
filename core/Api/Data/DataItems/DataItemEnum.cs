/*
 * Enum-valued item stored as an Int32 on top of DataItemInteger, which keeps next to the number
 * the enum Type needed to turn it back into an enum. Every setter goes through GetInt32Val, which
 * accepts enums, TranslatedEnumValue wrappers and integer types. A new enum type is recorded only
 * when a concrete one is given. Four type fields mirror the init, current, second init and second
 * current values, and ClearModify and SwapValues move them in step. All comparisons work on the
 * integer value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Taldetec.Api.Core;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.DataItems
{
	[Serializable]
    [TypeConverter(typeof(EnumerationConverter))]
	public abstract class DataItemEnum : 
        DataItemInteger, 
        IDataEnum, 
        IComparable<DataItemEnum>, 
        IEquatable<DataItemEnum>,
        IComparable<Enum>,
        IEquatable<Enum>
	{
		/// <summary>
		/// Init and current enum types are tracked separately so that ClearModify and SwapValues
		/// can move type along with value.
		/// </summary>
		private Type _enumTypeInit;
		/// <summary>
		/// _enumType is the type used to decode Value. The second pair belongs to Value2 and may
		/// stay null, and then readers fall back to the primary pair.
		/// </summary>
		private Type _enumType;
        private Type _enumTypeInit2;
        private Type _enumType2;

        /// <summary>
        /// The flag tells an explicitly set default apart from none, so _enumDefaultValue is read
        /// only while the flag is true.
        /// </summary>
        private bool _isEnumDefaultValueSet;
        private Enum _enumDefaultValue;

        /// <summary>
        /// Without arguments the type starts as System.Enum, meaning no concrete enum is known yet;
        /// both second type fields stay null.
        /// </summary>
        protected DataItemEnum() : base(null, EDataItem.None, 0, false, null)
        {
            _isEnumDefaultValueSet = false;
            _enumTypeInit = typeof(Enum);
            _enumType = _enumTypeInit;
        }

        protected DataItemEnum(DataItemCollection itemCollection_, 
                               EDataItem id_, 
                               Enum enumValue_, 
			                   bool isValid_,
                               DataItemCategory category_) 
			: base(itemCollection_, id_, enumValue_.ToInt32(), isValid_, category_)
        {
            // This null check runs only after the base call has already used enumValue_.
            if (enumValue_ == null)
                throw new ArgumentNullException("enumValue_");

            // The argument's concrete enum type becomes both the init and the current type, which
            // lets EnumValue decode the stored integer back into that enum.
            _enumTypeInit = enumValue_.GetType();
            _enumType = _enumTypeInit;
        }

		/// <summary>
		/// This overload also takes a numeric id, a name and a second value. Each value's type is
		/// recorded separately, and System.Enum is recorded for an enum argument that is null.
		/// </summary>
		protected DataItemEnum(DataItemCollection itemCollection_
                             , int id_
                             , string name_
                             , Enum enumValue_
                             , bool isValid_
                             , Enum enumValue2_
                             , bool isValid2_
                             , DataItemCategory category_) 
			: base(itemCollection_, id_, name_, enumValue_.ToInt32(), isValid_, enumValue2_.ToInt32(), isValid2_, category_)
		{
            if (enumValue_ != null)
                _enumTypeInit = enumValue_.GetType();
            else
                _enumTypeInit = typeof(Enum);

            _enumType = _enumTypeInit;

            if (enumValue2_ != null)
                _enumTypeInit2 = enumValue2_.GetType();
            else
                _enumTypeInit2 = typeof(Enum);

			_enumType2 = _enumTypeInit2;
        }

		#region Properties

        public Enum EnumValue
        {
            get
            {
                // A null _enumType, which the EnumType setter allows, returns null without any
                // decoding.
                if (_enumType == null)
                    return null;

                // A null value reads as the enum type's default rather than null.
                Enum defaultVal = (Enum) _enumType.GetDefault();
                if (this.Value == null)
                    return defaultVal;
                 
                // The type default is passed to ToEnumValue as its fallback argument.
                Enum result = Value.ToEnumValue(_enumType, defaultVal, false);

                return result;
            }
			protected set
			{
				// The Value setter runs here, so a concrete enum also becomes the recorded type.
				Value = value;
			}
        }

		public Type EnumType 
        { 
            get 
            { 
                // The type never reads as null: it falls back to the init type and then to
                // System.Enum.
                return _enumType ?? _enumTypeInit ?? typeof(Enum);
            }
			protected set
			{
                // Only enum types or null are accepted. Any other type is ignored without an error
                // and the current type is kept.
                if ((value == null) || value.IsEnum)
					_enumType = value;
			}
		}

        public Enum EnumDefaultValue
        {
            get
            {
                if (_isEnumDefaultValueSet)
                {
                    return _enumDefaultValue;
                }
                else
                {
                    // Without an explicit default, the result is what GetDefault gives for
                    // EnumType. typeof(Enum).IsEnum is false, so a type that is still System.Enum
                    // yields null.
                    Type type = this.EnumType;
                    if ((type != null) && type.IsEnum)
                        return (Enum)type.GetDefault();

                    return null;
                }
            }
            protected set
            {
                // Setting null goes back to the computed default instead of storing null.
                if (value == null)
                {
                    _isEnumDefaultValueSet = false;
                }
                else
                {
                    _isEnumDefaultValueSet = true;
                    _enumDefaultValue = value;
                }
            }
        }

        public Enum EnumValue2
		{
			get
			{
				// Unlike EnumValue, a missing second value gives null instead of a default, and
				// null is also passed to ToEnumValue as the fallback.
				if (IsValue2Set == false)
					return null;

                if (Value2 == null)
                    return null;

                // The second value is decoded with its own type when known, otherwise with the
                // primary enum type.
                if ((_enumType2 == null) && (_enumType == null))
					return null;

				Enum result = Value2.ToEnumValue(_enumType2 ?? _enumType, null, true);

				return result;
			}
			protected set { Value2 = value; }
		}

		public Type EnumType2 
        {
			get
			{
				// Without a second value the type reads as System.Enum. Otherwise it can still be
				// null when both type fields are null.
				if (IsValue2Set == false)
                    return typeof(Enum);
                
                return _enumType2 ?? _enumType;
            }
			protected set
			{
				if ((value == null) || (value.IsEnum))
					_enumType2 = value;
			}
		}

		#endregion Properties

		public override int CompareTo(object obj_)
		{
			if (obj_ == null)
				throw new ArgumentNullException("obj_");

            // TranslatedEnumValue is tested before DataItemEnum, so a wrapper is compared through
            // its underlying enum. Any other object goes to the DataItemInteger comparison.
            TranslatedEnumValue tev = obj_ as TranslatedEnumValue;
            if (tev != null)
                return CompareTo(tev.EnumValue); 

            DataItemEnum diCD = obj_ as DataItemEnum;
			if (diCD != null)
				return CompareTo(diCD);

			return base.CompareTo(obj_);
		}

		public virtual int CompareTo(DataItemEnum other_)
		{
			if (other_ == null)
			{
				return 1;
			}

			// The other item's EnumValue is turned back into an Int32 below, so items of different
			// enum types compare by number alone.
			int result = this.CompareTo(other_.EnumValue);
			return result;
		}

		public virtual bool Equals(DataItemEnum other_)
		{
            return (CompareTo(other_) == 0);
		}

		public virtual int CompareTo(System.Enum otherValue_)
		{
            // Convert.ToInt32 gives 0 for null, so a null enum compares as zero. A member whose
            // value is out of the Int32 range throws OverflowException.
            Int32 int32Val = Convert.ToInt32(otherValue_);
			// The difference is returned rather than -1, 0 or 1, so only its sign is meaningful.
			// For example, 3 compared with 5 gives -2.
			int result = ItemValue - int32Val;
			return result;
		}

		public virtual bool Equals(System.Enum otherValue_)
		{
			return CompareTo(otherValue_) == 0;
		}

		public override object InitValue 
        {
            get { return base.InitValue; }
			set
			{
				if (value == null)
					return;

				Int32 int32Val;
				Type val_type;
				// A value that cannot be read as an Int32 throws. Null was already ignored above,
				// which keeps the existing init value.
				bool result = GetInt32Val(value, out val_type, out int32Val);
				if (result == false)
				{
					throw new ArgumentException("value must be an enum or an integer!");
				}
				base.InitValue = int32Val;

				// The init type changes only for a concrete enum different from the one recorded.
				// Integers leave it as it is.
				if (((val_type != null) && val_type.IsEnum) &&
					((val_type != typeof(Enum)) && (val_type != _enumTypeInit)))
				{
					_enumTypeInit = val_type;
				}
			}
		}

		public override object Value
		{
            get { return base.Value; }
			set
			{
				if (value == null)
                {
                    // Null resets to the init value and also clears the modified and error state,
                    // which is unlike DataItemDouble.
                    if (InitValue != null)
                        base.Value = InitValue;
                    else
                        base.Value = null;

                    this.Modified = false;
                    this.ClearErroneus();
                    return;
				}

				Int32 int32Val;
				Type val_type;

				bool result = GetInt32Val(value, out val_type, out int32Val);
				if (result == false)
				{
					throw new ArgumentException("value must be an enum or an integer!");
				}

				// The enum type is replaced only by a concrete enum type. Plain integers keep the
				// current type, so for example 2 is read back through the existing enum.
				base.Value = int32Val;
				if (((val_type != null) && val_type.IsEnum) && 
					((val_type != typeof(Enum)) && (val_type != _enumType)))
				{
                    _enumType = val_type;
                    // Modified is set and errors are cleared here only when the enum type changes,
                    // in addition to whatever the base setter does for the number.
                    this.Modified = true;
                    this.ClearErroneus();
                }
            }
		}

		public override object InitValue2
		{
			get { return base.InitValue2; }
			set
			{
                if (value == null)
					return;

				Int32 int32Val;
				Type val_type;
                bool result = GetInt32Val(value, out val_type, out int32Val);
				if (result == false)
				{
					throw new ArgumentException("value must be an enum or an integer!");
				}
				base.InitValue2 = int32Val;

				if (((val_type != null) && val_type.IsEnum) &&
					((val_type != typeof(Enum)) && (val_type != _enumTypeInit2)))
				{
					_enumTypeInit2 = val_type;
				}

				// After a plain integer with no second type known, the second init type takes the
				// primary init type, so the value is later decoded with that type.
				if (_enumTypeInit2 == null)
					_enumTypeInit2 = _enumTypeInit;
            }
		}

		public override object Value2
		{
			get { return base.Value2; }
			set
			{
                if (value == null)
                {
                    // Null resets to the second init value but, unlike Value, leaves Modified and
                    // the error state alone.
                    if (InitValue2 != null)
                        base.Value2 = InitValue2;
                    else
                        base.Value2 = null;

                    return;
                }

				Int32 int32Val;
				Type val_type;

				bool result = GetInt32Val(value, out val_type, out int32Val);
				if (result == false)
				{
					throw new ArgumentException("value must be an enum or an integer!");
				}

				base.Value2 = int32Val;
				if (((val_type != null) && val_type.IsEnum) && 
					((val_type != typeof(Enum)) && (val_type != _enumType2)))
				{
                    _enumType2 = val_type;
                }

	            // The current primary type is copied into _enumType2, so a later reassignment of
	            // _enumType does not change how Value2 decodes.
	            if (_enumType2 == null)
		            _enumType2 = _enumType;
            }
		}

		/// <summary>
		/// Turns any accepted input into an Int32 and reports its runtime type. It returns false
		/// for null or for a value that ConvertToType rejects.
		/// </summary>
		protected bool GetInt32Val(object value_, out Type valType_, out Int32 i32Val_)
		{
			valType_ = null;
			i32Val_ = 0;

			if (value_ == null)
				return false;

			// Translated wrappers are unwrapped so that their underlying enum is what gets
			// converted.
			TranslatedEnumValue tev = value_ as TranslatedEnumValue;
			if (tev != null)
				value_= tev.EnumValue;
						
			// valType_ is the type of the unwrapped value, so callers see the enum type and not
			// TranslatedEnumValue.
			valType_ = value_.GetType();
			if (valType_.IsEnum)
			{
				i32Val_ = (value_ as Enum).ToInt32();
			}
            else if (valType_ == typeof(int))
            {
                i32Val_ = (int)value_;
            }
            else if (valType_ == typeof(uint))
            {
                // The uint cast is unchecked in the default context, so values above int.MaxValue
                // wrap to negative numbers.
                i32Val_ = (int)(uint)value_;
            }
            else if (valType_ == typeof(short))
            {
                // Small signed and unsigned types widen without loss. For example, ushort 65535
                // stays 65535 and sbyte -1 stays -1.
                i32Val_ = (short)value_;
            }
            else if (valType_ == typeof(ushort))
            {
                i32Val_ = (ushort)value_;
            }
            else if (valType_ == typeof(sbyte))
            {
                i32Val_ = (sbyte)value_;
            }
            else if (valType_ == typeof(byte))
            {
                i32Val_ = (byte)value_;
            }
            else if (ConvertToType(value_, out i32Val_) == false)
			{
				// Other types, such as long or string, go to ConvertToType, and its result decides
				// success.
				return false;
			}

			return true;
		}

		public override void ClearModify()
		{
			// Base state is cleared first, then the init type follows the current one. The second
			// type pair is not touched.
			base.ClearModify();
			// Accepting changes also makes the current enum type the new init type.
			_enumTypeInit = _enumType;
		}

		public override bool SwapValues()
		{
            if (this.IsValue2Set == false)
				return false;

            // Types are swapped in step with the values, using the primary types where no second
            // type is set. It returns false when there is no second value.
            Type valTypeInit = _enumTypeInit2 ?? _enumTypeInit;
            Type valType = _enumType2 ?? _enumType;

            // The old primary types move into the second slot before the primary slot is
            // overwritten; in the other order they would be lost.
            _enumTypeInit2 = _enumTypeInit;
            _enumType2 = _enumType;

			_enumTypeInit = valTypeInit;
			_enumType = valType;

			// The base swap of the values runs after the types, and its result is returned.
			return base.SwapValues();
		}
	}
}
