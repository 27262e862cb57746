/*
 * Holds one main battery power consumption reading as an integer percentage, tagged with a plain
 * text data name. The constructor stores the name bytes and the value. LoadFrom replaces the value
 * with anything the ToInt32 extension can convert, resets it to 0 on null, and hands the result to
 * the base class. The type is read-only for serialization, since Write always throws, and as a
 * non-container it returns null from GetList.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesCommon;


namespace Taldetec.Api.Mbus.ValuesBravovo
{
    internal class MbusValuePowerConcuptionMainBattery : MbusValue
    {
        #region Fields
        private readonly MbusValuePlainText _dataName;
        #endregion



        #region Initiation
        /// <summary>
        /// The base size is fixed at 1 whatever the name length is; the name bytes are wrapped in
        /// MbusValuePlainText and read back through DataName.
        /// </summary>
        public MbusValuePowerConcuptionMainBattery(byte[] dataName_, int dataValue_) : base(1)
        {
            _dataName = new MbusValuePlainText(dataName_);
            Value = dataValue_;
        }
        #endregion



        
        #region Methods

        public override long Write(MbusStreamWriter streamWriter_)
        {
            throw new NotSupportedException();
        }

        public override void LoadFrom(object data_)
        {
            if (data_ == null)
            {
                Value = 0;
                // On null the value becomes 0, but the base receives null rather than 0, so the
                // base can tell a cleared value from a real zero.
                base.LoadFrom(null);
            }
            else
            {
                int i32Value;

                data_.ToInt32(out i32Value);

                Value = i32Value;

                // The base is handed the boxed converted value, not the original object, so it
                // sees the same number that Value reports.
                base.LoadFrom(Value);
            }
        }

        public override string Name { get { return "PowerConsumptionMainBattery"; } }
        public override string MeasureUnit { get { return "%"; } }
        public override string MeasureUnitLong { get { return "%"; } }

        public override EValueType ValueType { get { return EValueType.Integer; } }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.PowerConsumptionMainBattery; } }
        #endregion

        public override IEnumerable<MbusValue> GetList()
        {
            return null;
        }

        public override bool IsDataContainer
        {
            get { return false; }
        }

        public string DataName { get { return ((_dataName != null) ? _dataName.PlainText : ""); } }
        public int Value { get; private set; }

        public override object DataValue { get { return Value; } }

       
    }

}
