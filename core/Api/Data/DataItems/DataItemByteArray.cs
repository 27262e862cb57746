/*
 * Data item holding a raw byte array, converted through ByteArrayConverter and reported as the
 * Integer data type. Comparison goes by array content through Utils.CompareByteArrays, text output
 * lists the bytes in hex, and cloning gives the copy its own arrays for both the current and the
 * initial value.
 */
using System;
using System.ComponentModel;
using System.Text;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.DataItems
{
    [Serializable]
    [TypeConverter(typeof(ByteArrayConverter))]
    public abstract class DataItemByteArray : DataItemValue<byte[]>
    {
        protected DataItemByteArray(DataItemCollection itemCollection_, EDataItem id_, byte[] value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        public override int CompareTo(object obj_)
        {
            // Only another DataItemByteArray is compared by content; for any other argument,
            // including null, val stays 0.
            int val = 0;

            var arr = obj_ as DataItemByteArray;
            if (arr != null)
            {
                val = Utils.CompareByteArrays(ItemValue, arr.ItemValue);
            }

            return val;
        }

        public override int CompareTo(DataItemValueBase other_)
        {
            // Typing the argument as object makes the call pick the object overload, so both
            // overloads share one comparison.
            object o = other_;
            return CompareTo(o);
        }

        public override string ToString()
        {
            StringBuilder b = new StringBuilder();
            if (ItemValue != null)
            {
                int i = 0;
                foreach (byte val in ItemValue)                 // "val" because byte[] iterator would be confusing
                {
                    if (i > 0)
                    {
                        b.Append(" ");
                    }

                    // Each byte becomes two upper-case hex digits, e.g. {0x0A, 0xFF} gives "0A
                    // FF"; a null array gives an empty string.
                    b.Append(val.ToString("X2"));
                    i++;
                }
            }
            return b.ToString();
        }

        public override EDataType DataType { get { return EDataType.Integer; } }

        protected override object Clone(int cloneLevel_)
        {
            object obj = base.Clone(cloneLevel_);
            var dia = obj as DataItemByteArray;
            if (dia != null)
            {
                // Both arrays are replaced by fresh copies of equal length, so the clone and this
                // item never share a byte buffer.
                byte[] byteArr = _objValue as byte[];
                if (byteArr != null)
                {
                    byte[] newArr = new byte[byteArr.Length];
                    byteArr.CopyTo(newArr, 0);
                    dia._objValue = newArr;
                }

                byteArr = _initObjValue as byte[];
                if (byteArr != null)
                {
                    byte[] newArr = new byte[byteArr.Length];
                    byteArr.CopyTo(newArr, 0);
                    dia._initObjValue = newArr;
                }
            }

            return obj;
        }
    }
}
