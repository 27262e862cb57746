/*
 * An abstract M-Bus value that holds a raw boxed data object together with the scaling, validity,
 * storage and sub-type metadata needed to read it as a scaled number. DataValue, LoadFrom and the
 * constructor all store data through SetDataValue. Int64Value widens the raw object to a 64-bit
 * integer, and NumericValue scales that integer by the ten-power from GetMultiplier.
 * ValuePowerIndex combines MultiplierCode, PowerOffset and, when asked, MultiplierAdditional;
 * DecimalPlaces, GetMultiplier and UpdateMeasurePrefix all read that shared power index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

using Taldetec.Api.Data.Interfaces;
using static Taldetec.Api.Data.Metric;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus
{
	public abstract class MbusValue : IDataExchange, IMbusWriter, IMbusListSource, ICloneable
	{
		#region Flags

		/// <summary>
		/// The members are single bits, so they can be combined, but GetBaseFuncField accepts only
		/// one of them at a time.
		/// </summary>
		[Flags]
		public enum EValueSubType : byte
		{
			Instant		= 0x00,
			MaxValue	= 0x10,
			MinValue	= 0x20,
			ValueDuringError = 0x40
		}


		#endregion

		public enum EValueType : byte
		{
			NoData,
			Integer,
			BigInteger,
			Float,
			String,
			BytesSequence,
			// a value held as BCD digits (the data storage of 029 writes it as a date)
			BCD
		}

		// -----------------------
		private object  _dataValue  = null;

		private int					_multiplierCode;
		private int					_multiplierAdditional;
		private bool				_valueValid		= true;
		private int?				_decimalPlaces;
		private EValueSubType		_valueSubType	= EValueSubType.Instant;

		private byte				_storageNumber         = 0xff; //0 - no storage, > 0 storage, 0xff - no definition
		private bool				_needsOwnTelegram      = false;
		private bool				_duplicatesInListsAllowed = false;

		/// <summary>
		/// Set only while UpdateMeasurePrefix runs SetMetrixPrefix, so that any re-entry into
		/// UpdateMeasurePrefix during that time returns at once.
		/// </summary>
		private volatile bool		_disableRecursiveCall;

		#region --- Properties ---

		public virtual object DataValue
		{
			get { return _dataValue; }
			// Going through the virtual LoadFrom lets subclasses convert incoming data; an
			// MbusValue passed here is unwrapped to its own DataValue.
			protected set { this.LoadFrom(value); }
		}

		public abstract string Name { get; }

		public virtual string MeasureUnit { get; protected set; }

		public virtual string MeasureUnitLong { get; protected set; }

		public int SizeInBytes { get; protected set; }

		public int MultiplierCode
		{
			get { return _multiplierCode; }
			// MultiplierCodeIn keeps the value given here, because SetMetrixPrefix later edits
			// _multiplierCode directly. The result of GetMultiplier called in CheckMultiplier is
			// discarded.
			set { _multiplierCode = value; MultiplierCodeIn = value; CheckMultiplier(); }
		}

		public abstract EValueType ValueType { get; }

		public EValueSubType ValueSubType
		{
			get { return _valueSubType; }
		}

		public byte StorageNumber
		{
			get { return _storageNumber; }
			set {_storageNumber = value; }
		}

		public abstract MbusConst.EOBJECT_ID Id { get; }

		public bool IsRamValue
		{
			// The value counts as RAM-held if bit 0x10000000 of its Id is set or MemName is
			// non-empty; either condition alone is enough.
			get { return ((uint)Id & 0x10000000) != 0
						|| !String.IsNullOrEmpty(MemName); }
		}

		public bool IsTelegramValue
		{
			get { return !IsRamValue; }
		}
		
		public int DeviceId { get; set; }


		public abstract bool IsDataContainer { get; }

		public virtual bool Valid
		{
			get { return _valueValid; }
		}

		public virtual int PowerOffset
		{
			get { return 0; }
		}

		/// <summary>
		/// Decimal places: we shall get 123,456 if the numeric value is 123456 and the TenPowerIndex = -3
		/// </summary>
		public int DecimalPlaces
		{
			get 
			{
				// An explicit SetDecimalPlaces value wins over the computed one until
				// ResetDecimalPlaces clears it.
				if (_decimalPlaces.HasValue) return _decimalPlaces.Value;
				
				// The additional multiplier is left out here. For example, a MultiplierCode of -3
				// with a PowerOffset of 0 gives power -3, which returns 3 decimal places.
				int power = ValuePowerIndex(false);
				power = -power;
				return power;

			}
		}

		/// <summary>
		/// Numeric value calculates from the data value: we shall get 0.123456 if the data value is 123456 and the TenPowerIndex = -6
		/// </summary>
		public virtual double NumericValue
		{
			get
			{
				object obj =DataValue;
				// A null DataValue, or a type that Int64Value cannot widen such as a string or a
				// byte array, yields 0.0.
				if (obj == null) return 0.0;

				double result = 0.0;

				int tenPower		= ValuePowerIndex(true);
				Int64? intVal		= Int64Value;
				if (tenPower != 0)
				{
					bool isDivision;
					int multiplier = GetMultiplier(out isDivision);

					if (intVal.HasValue)
					{
						if (isDivision)
						{
							// If GetMultiplier returns 1000 with division, a raw value of 123456
							// gives 123.456. Normalize runs before the division, and in the other
							// branch it runs after the multiplication.
							result = (double)Normalize(intVal.Value) / (double)multiplier;
						}
						else
						{
							result = (double)Normalize(intVal.Value * multiplier);
						}
					}
				}
				else
				{
					if (intVal.HasValue)
					{
						result = Normalize(intVal.Value);
					}
				}

				return result;
			}
		}

		public bool HasValue
		{
			get { return !Undefined && DataValue != null; }
		}

		public virtual Int64? Int64Value
		{
			get
			{
				int sizeInBytes = SizeInBytes;
				bool isNegative; // is negative - just information
				// isNegative is set only for signed boxed types. Unsigned boxed types are cast to
				// the signed type of the same width, so a byte 0xFF already reads as -1.
				Int64? result	= GetInt64Value(this.DataValue, sizeInBytes, out isNegative); 

				if (result.HasValue && isNegative)
				{
					// The mask gets the bytes above sizeInBytes set; for size 2 it is
					// 0xFFFFFFFFFFFF0000, which is then ORed into the result.
					if (sizeInBytes > 0)
					{
						Int64	extend = 0;
						// Runs eight times; only the first 8 - sizeInBytes passes add 0xFF, so for
						// sizeInBytes of 8 or more the mask stays 0.
						for (int i=0; i < 8; ++i)
						{
							extend <<= 8;
							if (i < 8 - sizeInBytes) extend |= 0xFF;
						}

						result |= extend;
					}
				}
				return result;
			}
		}

		public virtual UInt64? UInt64Value
		{
			get
			{
				UInt64? result	= null; 

				Int64? iVal =  Int64Value;
				// Reinterprets the bits rather than checking the range, so -1 becomes
				// 0xFFFFFFFFFFFFFFFF.
				if (iVal.HasValue) result = (UInt64)iVal.Value;

				return result;
			}
		}
		public EMetricPrefix MetricPrefix { get; private set; }

		public int MultiplierCodeIn { get; private set; }

		public int MultiplierAdditional
		{
			get { return _multiplierAdditional; }
			// Only the low three bits are kept, so the range is 0 to 7; for example, 9 is stored
			// as 1.
			set { _multiplierAdditional = (value & 7) ; }
		}

		public bool Undefined { get; set; }

		public bool WriteDifVif { get; set; }

		/// <summary>
		/// MemName is filled from the Mbus data.
		/// </summary>
		public string	MemName { get; set; }

		public bool DuplicatesInListsAllowed
		{
			get { return _duplicatesInListsAllowed; }
			protected set { _duplicatesInListsAllowed = value; }
		}

		public virtual bool NeedsOwnTelegram
		{
			get { return _needsOwnTelegram; }
			protected set { _needsOwnTelegram = value; }
		}

		#endregion
		// -----------------------

		#region .ctor

		protected MbusValue() : this(0, null)
		{
		}

		protected MbusValue(int sizeInBytes_)
			: this(sizeInBytes_, null)
		{
		}

		protected MbusValue(int sizeInBytes_, object data_)
		{
			SizeInBytes	= sizeInBytes_;
			// A value built without a size, which includes the parameterless constructor, starts
			// out invalid until SetValid is called.
			if (SizeInBytes == 0)
			{
				_valueValid		= false;
			}

			MetricPrefix		= EMetricPrefix.Unity;
			Undefined			= false;
			WriteDifVif			= true;
			_needsOwnTelegram	= false;
			_duplicatesInListsAllowed = false;

			SetDataValue(data_);
		}

		#endregion
		// -----------------------

		#region Methods

		private void SetDataValue(object data_)
		{
			MbusValue sourceValue = data_ as MbusValue;
			if (sourceValue != null)
			{
				data_ = sourceValue.DataValue;
			}

			_dataValue = data_;
		}

		public override string ToString()
		{
			string valueString = NumericValue.ToString(CultureInfo.CurrentCulture);
			return  valueString;			
		}

		public MbusValue GetSubValue(MbusConst.EOBJECT_ID subItemId_)
		{
			return GetSubValue(this, subItemId_);
		}

		public virtual string ToExString()
		{
			return Taldetec.Api.Data.Convertor.ToExString(NumericValue);
		}

		public virtual string ToText()
		{
			string text = String.Format("(id:{0}, dev:{1}, storage:{2}, valid:{3}, size:0x{4:X2}, type:{5}, num:{6}, {7} )",
				Id, DeviceId, StorageNumber, Valid, SizeInBytes, ValueType, NumericValue, MemName ?? String.Empty);
			return text;
		}

		public virtual void LoadFrom(object data_)
		{
			SetDataValue(data_);
		}

		public abstract IEnumerable<MbusValue> GetList();

		public abstract long Write(MbusStreamWriter streamWriter_);

		protected void CheckMultiplier()
		{
			bool dummy; //do not be afraid, it is used!
			GetMultiplier(out dummy); 
		}

		public int GetMultiplier(out bool useDivision_)
		{
			return Utils.TenPower(ValuePowerIndex(true), out useDivision_);
		}

		public void SetSubType(EValueSubType valueSubType_)
		{
			_valueSubType = valueSubType_;
		}

		public void SetValid(bool isValid_ = true)
		{
			_valueValid = isValid_;
		}

		public void SetSizeInBytes(int sizeInBytes_)
		{
			// Zero or negative sizes are ignored, so an existing size is never cleared by this
			// method.
			if (sizeInBytes_ > 0) SizeInBytes = sizeInBytes_;
		}

		public void SetDecimalPlaces(int decimalPlaces_)
		{
			_decimalPlaces = decimalPlaces_;
		}

		public void ResetDecimalPlaces()
		{
			_decimalPlaces = null;
		}

		public void SetUndefined(bool isUndefined_ = true)
		{
			this.Undefined = isUndefined_;
		}

		public virtual void SetMeasureUnit(string measureUnit_)
		{
			MeasureUnit = measureUnit_;
		}

		public virtual void SetMeasureUnitLong(string measureUnitLong_)
		{
			MeasureUnitLong = measureUnitLong_;
		}

		/// <summary>
		/// Change units in case of powerIndex up to milliUnits
		/// </summary>
		public virtual void UpdateMeasurePrefix()
		{
			if (_disableRecursiveCall) return;

			// The additional multiplier is excluded, so only MultiplierCode plus PowerOffset
			// decides whether the value moves into a metric prefix.
			int power = ValuePowerIndex(false);

			_disableRecursiveCall = true;
			try
			{
				// Only non-zero multiples of 3, such as -3 or 6, are considered; a power of -2
				// leaves everything unchanged.
				if ((power != 0) && (Math.Abs(power) % 3 == 0))
				{
					power = SetMetrixPrefix(power);
				}
			}
			finally
			{
				_disableRecursiveCall = false;
			}
		}

		protected int SetMetrixPrefix(int power_)
		{
			// If the power is not a defined EMetricPrefix value, nothing changes and the power is
			// returned as it was.
			if (power_.DoesEnumValueExist(typeof(EMetricPrefix)))
			{
				MetricPrefix		= (EMetricPrefix)power_;

				// The prefix absorbs the power. For example, a code of -3 with an offset of 0 sets
				// the prefix to -3, the code becomes 0, and the method returns 0. This changes
				// both DecimalPlaces and NumericValue, so the MeasureUnit must then be read
				// together with MetricPrefix.
				_multiplierCode  -= power_;
				power_				= _multiplierCode + PowerOffset;
			}

			return power_;
		}

		protected virtual int ValuePowerIndex(bool useAdditionalMutiplier_)
		{
			int index = _multiplierCode + PowerOffset;
			if (useAdditionalMutiplier_) index += _multiplierAdditional;

			return index;
		}

		protected virtual long Normalize(long data_)
		{
			// default - do nothing
			return data_;
		}

		public virtual string GetName()
		{
			string text;
			if (IsRamValue)
			{
				text = MemName;
			}
			else
			{
				text = Name;
			}

			// When IsRamValue is true only because of the Id bit, MemName may be null, so the Id's
			// enum description is used instead.
			return text ?? Id.GetEnumDescription(true, true);
		}

		protected MbusDataInformationBlock.EFunctionField GetBaseFuncField()
		{
			MbusDataInformationBlock.EFunctionField result;

			// A combined sub-type such as MaxValue | ValueDuringError matches no case and throws.
			switch (ValueSubType)
			{
				case EValueSubType.Instant:
					result = MbusDataInformationBlock.EFunctionField.InstanteneousValue;
					break;
				case EValueSubType.MaxValue:
					result = MbusDataInformationBlock.EFunctionField.MaximumValue;
					break;
				case EValueSubType.MinValue:
					result = MbusDataInformationBlock.EFunctionField.MinimumValue;
					break;
				case EValueSubType.ValueDuringError:
					result = MbusDataInformationBlock.EFunctionField.ValueDuringErrorState;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			return result;
		}

		protected virtual Int64? GetInt64Value(object	dataValue_, int sizeInBytes_,
											   out		bool isNegativeValue_)
		{
			isNegativeValue_ = false;
			object	dummy	= dataValue_;
			if (dummy == null) return null;
			Int64?	result	= null;

			// Each branch checks both the signed and unsigned type of one width. Any other object
			// type falls through and returns null.
			if ((dummy is SByte) || (dummy is Byte))
			{
				SByte	val;
				if (dummy is Byte)
				{
					val = (SByte)(Byte)dummy;
				}
				else
				{
					val = (SByte)dummy;
					if (val < 0) isNegativeValue_ = true;
				}
				result = (Int64)val;
			}
			else if ((dummy is Int16) || (dummy is UInt16))
			{
				Int16	val;
				if (dummy is UInt16)
				{
					val = (Int16)(UInt16)dummy;
				}
				else
				{
					val = (Int16)dummy;
					if (val < 0) isNegativeValue_ = true;
				}
				result = (Int64)val;
			}
			else if ((dummy is Int32) || (dummy is UInt32))
			{
				Int32	val;
				if (dummy is UInt32)
				{
					val = (Int32)(UInt32)dummy;
				}
				else
				{
					val = (Int32)dummy;
					if (val < 0) isNegativeValue_ = true;
				}
				result = (Int64)val;
			}
			else if ((dummy is Int64) || (dummy is UInt64))
			{
				Int64	val;
				if (dummy is UInt64)
				{
					val = (Int64)(UInt64)dummy;
				}
				else
				{
					val = (Int64)dummy;
					if (val < 0) isNegativeValue_ = true;
				}
				result = val;
			}

			return result;
		}

		public static MbusValue GetSubValue(MbusValue	mbusValue_,
											MbusConst.EOBJECT_ID	subItemId_)
		{
			if (mbusValue_ == null) return null;

			MbusValue			result	= null;
			IEnumerable<MbusValue>	list	= mbusValue_.GetList();
			if (list != null)
			{
				// Returns the first entry with a matching Id, or null if no entry matches or the
				// list is null.
				result	= list.FirstOrDefault(mv_ => mv_.Id == subItemId_);
			}

			return result;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		object ICloneable.Clone()
		{
			// Forwards to the virtual Clone, so subclasses only need to override that method.
			return this.Clone();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public virtual object Clone()
		{
			// The copy is whatever the ShallowCopy extension produces; subclasses that need more
			// copying override this method.
			object	result	= this.ShallowCopy();

			return result;
		}
		#endregion
	}
}
