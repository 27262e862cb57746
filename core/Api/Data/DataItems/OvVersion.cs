/*
 * Wraps a 16-bit operating version number and reads it as decimal digit groups: thousands and
 * above give Magic, hundreds and tens give Version, the units digit gives Revision, so 3010 reads
 * as 3.1.0. The integer constructors keep only the low 16 bits of their argument. IsCompatible
 * compares two versions by these groups.
 */
using System;

namespace Taldetec.Api.Data.DataItems
{    
    /// <summary>
    /// operating version descriptor
    /// </summary>
    public class OvVersion
    {
        #region public access
        /// <summary>
        /// Value is at most 65535, so Magic ranges 0 to 65 and the byte mask never cuts it.
        /// </summary>
        public byte Magic
        {
            get
            {
                return (byte)((this.Value/1000) & 0xFF);
            }
        }
        /// <summary>
        /// Hundreds and tens digits together, 0 to 99, e.g. 3125 gives 12.
        /// </summary>
        public byte Version
        {
            get
            {
                var val = this.Value % 1000;
                return (byte)((val/10) & 0xFF);
            }
        }
        /// <summary>
        /// Units digit, 0 to 9.
        /// </summary>
        public byte Revision
        {
            get
            {
                var val = this.Value % 1000;
                val %= 10;
                return (byte)(val & 0xFF);
            }
        }
        /// <summary>
        /// The protected setter fixes the number after construction unless a derived type changes
        /// it.
        /// </summary>
        public UInt16 Value { get; protected set; }
        #endregion
        #region ctors
        /// <summary>
        /// default
        /// </summary>
        public OvVersion()
        {
            this.Value = 0;
        }
        public OvVersion(UInt16 value_)
        {
            this.Value = value_;
        }
        /// <summary>
        /// In the default unchecked context a negative Int16 keeps its bit pattern, e.g. -1 becomes
        /// 65535.
        /// </summary>
        public OvVersion(Int16 value_)
        {
            this.Value = (UInt16)value_;
        }
        /// <summary>
        /// Only the low 16 bits count, e.g. 70000 becomes 4464.
        /// </summary>
        public OvVersion(int value_)
        {
            var tmp = (UInt32)value_;
            this.Value = (UInt16)(tmp & 0xFFFF);
        }
        public OvVersion(UInt32 value_)
        {
            this.Value = (UInt16)(value_ & 0xFFFF);
        }
        public OvVersion(Int64 value_)
        {
            var tmp = (UInt64)value_;
            this.Value = (UInt16)(tmp & 0xFFFF);
        }
        public OvVersion(UInt64 value_)
        {
            this.Value = (UInt16)(value_ & 0xFFFF);
        }
        #endregion
        #region tests
        /// <summary>
        /// compares relevant part of ov versions
        /// </summary>
        public virtual bool IsCompatible(OvVersion other_, bool ignoreVersion_ = true)
        {
            // null means no check
            if (other_ == null)
                return false;
            // same
            if (this.Value == other_.Value)
                return true;
            // magic must be same
            if (this.Magic != other_.Magic)
                return false;
            // check version
            if (!ignoreVersion_ && this.Version > other_.Version)
                return false;
            // Revision never matters; with ignoreVersion_ false this version must not exceed the
            // other's, e.g. 3010 against 3025 passes but 3025 against 3010 fails.
            return true;
        }
        #endregion
        #region string conversion
        /// <summary>
        /// Prints the digit groups, e.g. 3010 as 3.1.0.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}.{1}.{2}",
                this.Magic, this.Version, this.Revision);
        }
        #endregion
    }
}
