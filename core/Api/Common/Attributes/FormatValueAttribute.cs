/*
 * Holds number-formatting settings for a class or property: decimal places, summary places and
 * zero fill. Both constructors set SummaryPlaces to -1; the parameterless one leaves DecimalPlaces
 * at 0 and ZeroFill false.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class FormatValueAttribute : Attribute
    {
        public int DecimalPlaces { get; set; }
        public int SummaryPlaces {get; set;}
        public bool ZeroFill { get; set; }
        
        #region BEHAVIOUR

        public FormatValueAttribute()
        {
            SummaryPlaces = -1;
        }

        public FormatValueAttribute(int decimalPlaces_)
        {
            SummaryPlaces = -1;
            DecimalPlaces = decimalPlaces_;
        }

        /// <summary>
        /// For example, new FormatValueAttribute(2) prints DecimalPlaces=2, SummaryPlaces=-1,
        /// ZeroFill=False.
        /// </summary>
        public override string ToString()
        {
            string res = string.Format("DecimalPlaces={0}, SummaryPlaces={1}, ZeroFill={2}", DecimalPlaces, SummaryPlaces, ZeroFill);
            return res;
        }

        /// <summary>
        /// Copies all three settings; a null source leaves this instance unchanged.
        /// </summary>
        public void CopyFrom(FormatValueAttribute other_)
        {
            if (other_ == null)
                return;

            DecimalPlaces = other_.DecimalPlaces;
            SummaryPlaces = other_.SummaryPlaces;
            ZeroFill = other_.ZeroFill;
        }
        #endregion
    }
}
