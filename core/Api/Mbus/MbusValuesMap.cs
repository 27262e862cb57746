/*
 * Dictionary of decoded values keyed by object id, with a merge helper and typed getters for
 * header fields. Each getter looks up one id and keeps the entry only if it has the expected value
 * class. It then converts DataValue, returning 0 or an empty string when the entry is missing, of
 * another class, invalid or not convertible. The fabrication and identification number getters
 * fall back to each other, passing false so the fallback happens at most once.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Mbus.ValuesIntegerTable09;
using Taldetec.Api.Mbus.ValuesVirtual;

namespace Taldetec.Api.Mbus
{
    public class MbusValuesMap:Dictionary<MbusConst.EOBJECT_ID, MbusValue>
    {
        /// <summary>
        /// Returns the number of entries added plus entries overwritten; with doOverwrite_ false,
        /// existing keys are kept and not counted. Example: if this map holds A and other_ holds A
        /// and B, the result is 2 with overwrite and 1 without. A null or empty other_ returns 0.
        /// </summary>
        public int AddRange(Dictionary<MbusConst.EOBJECT_ID, MbusValue> other_, bool doOverwrite_ = true)
        {
            if (other_ == null || !(other_.Count > 0))
                return 0;

            int addCount = 0;
            int overwriteCount = 0;
            foreach (KeyValuePair<MbusConst.EOBJECT_ID, MbusValue> pair in other_)
            {
                if (ContainsKey(pair.Key))
                {
                    if (doOverwrite_)
                    {
                        this[pair.Key] = pair.Value;
                        ++overwriteCount;
                    }
                }
                else
                {
                    Add(pair.Key, pair.Value);
                    ++addCount;
                }
            }

            return addCount + overwriteCount;
        }

        protected MbusValueVirtualUd72AccessNumber GetAccessNumberValue()
        {
            MbusValue value = null;
            // TryGetValue leaves value null when the id is absent, and the as cast gives null for
            // an entry of another class, so callers see null in both cases.
            TryGetValue(MbusConst.EOBJECT_ID.VirtualUserData72AccessNumber, out value);
            return value as MbusValueVirtualUd72AccessNumber;
        }

        /// <summary>
        /// Returns 0 for a missing or invalid entry and when Convert.ToInt32 reports a format, cast
        /// or overflow failure, so this 0 cannot be told apart from a stored zero.
        /// </summary>
        public int GetAccessNumber()
        {
            int result = 0;

            MbusValueVirtualUd72AccessNumber symbolicValue = GetAccessNumberValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = Convert.ToInt32(symbolicValue.DataValue);

                }
                catch (FormatException)
                {
                    result = 0;
                }
                catch (InvalidCastException)
                {
                    result = 0;
                }
                catch (OverflowException)
                {
                    result = 0;
                }
            }

            return result;
        }

        public MbusValueModelVersion GetAlbatrosIdValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.ModelVersion, out value);
            return value as MbusValueModelVersion;
        }

        /// <summary>
        /// Returns 0 unless a valid entry of the expected class is present; otherwise delegates to
        /// that value's own GetAlbatrosIdNum.
        /// </summary>
        public UInt64 GetAlbatrosIdNum()
        {
            UInt64 result = 0;
            MbusValueModelVersion symbolicValue = GetAlbatrosIdValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                result = symbolicValue.GetAlbatrosIdNum();
            }

            return result;
        }

        private MbusValueFabricationNumber GetFabricationNumberValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.FabricationNumber, out value);
            return value as MbusValueFabricationNumber;
        }

        /// <summary>
        /// Without a valid fabrication number, and only when doFallback_ is true, the
        /// identification number is used instead. Passing false to that call stops it from calling
        /// back here. Its uint result is cast to int.
        /// </summary>
        public int GetFabricationNumber(bool doFallback_ = true)
        {
            int result = 0;
            MbusValueFabricationNumber symbolicValue = GetFabricationNumberValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = Convert.ToInt32(symbolicValue.DataValue);
                }
                catch (FormatException)
                {
                    result = 0;
                }
                catch (InvalidCastException)
                {
                    result = 0;
                }
                catch (OverflowException)
                {
                    result = 0;
                }
            }
            else if (doFallback_)
            {
                result = (int)GetIdentificationNumber(false);
            }

            return result;
        }

        private MbusValueVirtualUd72Ident GetIdentificationNumberValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.VirtualUserData72Ident, out value);
            return value as MbusValueVirtualUd72Ident;
        }

        /// <summary>
        /// Convert.ToUInt32 throws OverflowException for negative data, which yields 0. The
        /// fallback mirrors GetFabricationNumber and casts its int result to uint.
        /// </summary>
        public uint GetIdentificationNumber(bool doFallback_ = true)
        {
            uint result = 0;

            MbusValueVirtualUd72Ident symbolicValue = GetIdentificationNumberValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = Convert.ToUInt32(symbolicValue.DataValue);

                }
                catch (FormatException)
                {
                    result = 0;
                }
                catch (InvalidCastException)
                {
                    result = 0;
                }
                catch (OverflowException)
                {
                    result = 0;
                }
            }
            else if (doFallback_)
            {
                result = (uint)GetFabricationNumber(false);
            }

            return result;
        }

        protected MbusValueVirtualUd72DeviceType GetDeviceTypeValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.VirtualUserData72DeviceType, out value);
            return value as MbusValueVirtualUd72DeviceType;
        }

        /// <summary>
        /// Same lookup, conversion and zero defaults as GetAccessNumber, with no fallback.
        /// </summary>
        public int GetDeviceType()
        {
            int result = 0;

            MbusValueVirtualUd72DeviceType symbolicValue = GetDeviceTypeValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = Convert.ToInt32(symbolicValue.DataValue);

                }
                catch (FormatException)
                {
                    result = 0;
                }
                catch (InvalidCastException)
                {
                    result = 0;
                }
                catch (OverflowException)
                {
                    result = 0;
                }
            }

            return result;
        }

        protected MbusValueVirtualUd72ManufacturerId GetManufacturerIdValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.VirtualUserData72ManufacturerId, out value);
            return value as MbusValueVirtualUd72ManufacturerId;
        }

        /// <summary>
        /// The direct string cast throws for a non-string DataValue, and the bare catch turns any
        /// exception into an empty string. A null DataValue casts to null, which the final ?? also
        /// maps to empty.
        /// </summary>
        public string GetManufacturerId()
        {
            string result = string.Empty;

            MbusValueVirtualUd72ManufacturerId symbolicValue = GetManufacturerIdValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = (string) symbolicValue.DataValue;

                }
                catch
                {
                    result = string.Empty;
                }
            }

            return result ?? string.Empty;
        }

        public MbusValueVirtualUd72Version GetVersionValue()
        {
            MbusValue value = null;
            TryGetValue(MbusConst.EOBJECT_ID.VirtualUserData72Version, out value);
            return value as MbusValueVirtualUd72Version;
        }

        /// <summary>
        /// Same conversion and zero defaults as GetDeviceType.
        /// </summary>
        public int GetVersion()
        {
            int result = 0;

            MbusValueVirtualUd72Version symbolicValue = GetVersionValue();
            if ((symbolicValue != null) && (symbolicValue.Valid))
            {
                try
                {
                    result = Convert.ToInt32(symbolicValue.DataValue);

                }
                catch (FormatException)
                {
                    result = 0;
                }
                catch (InvalidCastException)
                {
                    result = 0;
                }
                catch (OverflowException)
                {
                    result = 0;
                }
            }

            return result;
        }

    }
}
