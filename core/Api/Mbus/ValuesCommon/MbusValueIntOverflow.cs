namespace Taldetec.Api.Mbus.ValuesCommon
{
    /// <summary>
    /// Abstracting class for the different integer types with overflow.
    /// These types are int, uint, unsigned, signed, etc.
    /// </summary>
    public abstract class MbusValueIntOverflow : MbusValueInteger
    {
        # region "Property"

        /// <summary>
        /// Get the maximum value of the integer
        /// </summary>
        public uint MaxValue
        {
            get
            {
                return _maxValue;
            }
            private set
            {
                // A limit of 0 is rejected: the default 2147483647 is used instead and the value
                // is marked invalid.
                if (0 != value)
                {
                    this._maxValue = value;
                }
                else
                {
                    this._maxValue = 2147483647U;
                    this.SetValid(false);
                }
            }
        }
        # endregion

        // this ctor is used to get the max value by EDataFieldType at runtime with SetMaxValueFromDataFieldType
        protected MbusValueIntOverflow()
            : this(4, 0U, EDataFieldType.Bcd8)
        {
        }

        # region "Field"
        private uint _maxValue = 2147483647U;
        # endregion

        # region "Constructor"

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="sizeInBytes_">The size in bytes for the value.</param>
        /// <param name="i32Val_">The begin value.</param>
        /// <param name="maxVal_">The maximum value for the range.</param>
        protected MbusValueIntOverflow(int sizeInBytes_, int i32Val_, uint maxVal_)
            : base(sizeInBytes_, i32Val_, EDataFieldType.Bcd8)
        {
            Init(maxVal_, sizeInBytes_);
        }

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="sizeInBytes_">The size in bytes for the value.</param>
        /// <param name="ui32Val_">The begin value.</param>
        /// <param name="maxVal_">The maximum value for the range.</param>
        protected MbusValueIntOverflow(int sizeInBytes_, uint ui32Val_, uint maxVal_)
            : base(sizeInBytes_, ui32Val_, EDataFieldType.Bcd8)
        {
            Init(maxVal_, sizeInBytes_);
        }

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="sizeInBytes_">The size in bytes for the value.</param>
        /// <param name="i32Val_">The begin value.</param>
        /// <param name="dfType_">The MBUS data field type.</param>
        protected MbusValueIntOverflow(int sizeInBytes_, int i32Val_, EDataFieldType dfType_)
            : base(sizeInBytes_, i32Val_, dfType_)
        {
            // The limit comes from the data field type without treating signed as unsigned. Use
            // SetMaxValueFromDataFieldType to choose otherwise.
            this.Init(base.DataFieldType, sizeInBytes_);
        }

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="sizeInBytes_">The size in bytes for the value.</param>
        /// <param name="ui32Val_">The begin value.</param>
        /// <param name="dfType_">The MBUS data field type.</param>
        protected MbusValueIntOverflow(int sizeInBytes_, uint ui32Val_, EDataFieldType dfType_)
            : base(sizeInBytes_, ui32Val_, dfType_)
        {
            this.Init(base.DataFieldType, sizeInBytes_);
        }

        private void Init(EDataFieldType dfType_, int sizeInBytes_)
        {
            this.InitMaxValue(dfType_);
            // Values wider than 4 bytes are kept but marked invalid, because all results are
            // narrowed to 32 bits.
            if (4 < sizeInBytes_)
            {
                this.SetValid(false);
            }
        }

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="i32Val_">The begin value.</param>
        /// <param name="dfType_">The MBUS data field type.</param>
        protected MbusValueIntOverflow(int i32Val_, EDataFieldType dfType_)
            : base(i32Val_, dfType_)
        {
            this.Init(base.DataFieldType, base.SizeInBytes);
        }

        /// <summary>
        /// Init a new instance of the MbusValueIntOverflow.
        /// </summary>
        /// <param name="ui32Val_">The begin value.</param>
        /// <param name="dfType_">The MBUS data field type.</param>
        protected MbusValueIntOverflow(uint ui32Val_, EDataFieldType dfType_)
            : base(ui32Val_, dfType_)
        {
            this.Init(base.DataFieldType, base.SizeInBytes);
        }

        private void Init(uint maxVal_, int sizeInBytes_)
        {
            // If no limit is given, the limit for the data field type is used, but the value is
            // still marked invalid.
            if (0 == maxVal_)
            {
                this.MaxValue = MbusDataInformationField.GetMaxValue(base.DataFieldType, false);
                this.SetValid(false);
            }
            else
            {
                this.MaxValue = maxVal_;
            }
            if (4 < sizeInBytes_)
            {
                this.SetValid(false);
            }
        }

        private void InitMaxValue(EDataFieldType dfType_)
        {
            uint num = MbusDataInformationField.GetMaxValue(dfType_, false);

            this.MaxValue = num;
        }

        /// <summary>
        /// Get the maximum BCD value for the size of the integer
        /// </summary>
        /// <returns>The value.</returns>
        public uint GetMaxBcdValue()
        {
            // Each BCD byte holds two digits. Example: 4 bytes give 8 digits.
            int digitCount = this.SizeInBytes * 2;
            uint result = 0;
            // An invalid instance returns 0 and not a limit.
            if (this.Valid)
            {
                result = Taldetec.Api.Data.Convertor.GetMaxBcdValue(digitCount);
            }
            return result;
        }

        /// <summary>
        /// This function truncates the given value at the maximum value. If the value is a BCD it's adapted and the wrap
        /// over is executed with the maximum of the BCD.
        /// </summary>
        /// <param name="i64Val_">The given value to truncate.</param>
        /// <param name="maxValue_">
        /// The maximum value nedded for truncate. If the max-value is 0 then the given value is returned
        /// unchanged.
        /// </param>
        /// <param name="wasChanged_">[out] Is set to true if the value needed to be changed otherwise set to 'false'</param>
        /// <returns>Return the changed value but it is never longer than 32 bit (4 bytes)!</returns>
        public static long TruncateResult(long i64Val_, uint maxValue_, EDataFieldType dfType_, out bool wasChanged_)
        {
            bool flag = false;
            wasChanged_ = flag;
            // Zero is never changed, so it returns early and wasChanged_ stays false.
            if (0L == i64Val_)
            {
                return i64Val_;
            }
            // A limit of 0 means no limit is known, so the value passes through unchanged.
            if (0U == maxValue_)
            {
                return i64Val_;
            }
            bool isBCDType_ = DataFieldTypeHelper.IsBCDFieldType(dfType_);
            return MbusValueIntOverflow.Adapt2MaxValue(i64Val_, maxValue_, isBCDType_, out wasChanged_);
        }

        /// <summary>
        /// Rule for values above the limit: BCD types wrap modulo limit+1, and all other types are
        /// capped at the limit. Example with limit 9999: for BCD, 10005 becomes 5; otherwise it
        /// becomes 9999.
        /// </summary>
        private static long Adapt2MaxValue(long i64Val_, long maxValue_, bool isBcdType_, out bool isAdapted_)
        {
            isAdapted_ = false;
            long result = i64Val_;
            // Limits wider than 32 bits are cut to 4294967295, so the modulo and the cap never
            // exceed what a uint can hold.
            if (4294967295L < maxValue_)
            {
                maxValue_ = 4294967295L;
            }
            if (result > maxValue_)
            {
                if (isBcdType_)
                {
                    result %= maxValue_ + 1L;
                }
                else
                {
                    result = maxValue_;
                }
                isAdapted_ = true;
            }
            else if (0L > result && isBcdType_)
            {
                // Negative BCD values are lifted by limit+1 until they are not negative. Example
                // with limit 99: -5 becomes 94 and -105 becomes 93. Negative values of non-BCD
                // types are left unchanged and not flagged.
                while (0L > result)
                {
                    result += maxValue_ + 1L;
                    isAdapted_ = true;
                }
            }
            return result;
        }

        /// <summary>
        /// This function normalize the data with the maximum data value. If the data overflows the value will be adapted
        /// for roll over the value based on the maximum. The overflow is trigered if data is more then the maximum value
        /// nedded for normalized. 
        /// If the maximum value is e.g. 255 and the 'data_' is NOT a BCD then the result is 255. If the 'data_' is a BCD 
        /// the result is 0x55 + 1.
        /// </summary>
        /// <param name="data_">The data to normalize.</param>
        /// <returns>The normalized value based on the maximum value.</returns>
        protected override long Normalize(long data_)
        {
            bool flag;
            // The overflow flag is dropped here, so only the clamped or wrapped value comes out.
            long result = MbusValueIntOverflow.TruncateResult(data_, this.MaxValue, base.DataFieldType, out flag);
            return result;
        }

        private static dynamic RoundDown(dynamic intVal_, MbusValueIntOverflow mvRoundBy_)
        {
            if (mvRoundBy_ == null)
            {
                throw new System.ArgumentNullException("mvRoundBy_");
            }
            if (!Taldetec.Api.Extensions.ObjExtensions.IsIntType(intVal_))
            {
                throw new System.ArgumentException("Given value must be an Integer!", "intVal_");
            }
            bool flag;
            int num = mvRoundBy_.GetMultiplier(out flag);
            // Integer division followed by multiplication truncates toward zero to a multiple of
            // num. Example: 1234 with num 100 gives 1200.
            dynamic dyn = intVal_;
            if (!flag)
            {
                // A multiplier of 1 or less leaves the value unchanged.
                if (1 < num)
                {
                    dyn /= num;
                    dyn *= num;
                }
            }
            return dyn;
        }

        private static dynamic RoundDown(dynamic intVal_, int factor_)
        {
            if (!Taldetec.Api.Extensions.ObjExtensions.IsIntType(intVal_))
            {
                throw new System.ArgumentException("Given value must be an Integer!", "intVal_");
            }
            dynamic dyn = intVal_;
            if (1 < factor_)
            {
                dyn /= factor_;
                dyn *= factor_;
            }
            return dyn;
        }

        /// <summary>
        /// Truncates to the limit, then narrows to int while keeping the sign. The low 32 bits of
        /// the magnitude are kept and then negated, so a magnitude above int.MaxValue after
        /// truncation does not fit in the int result.
        /// </summary>
        private int ConvertOperationResult(long i64Result_, out bool hasChanged_)
        {
            int result = 0;
            long num = MbusValueIntOverflow.TruncateResult(i64Result_, this.MaxValue, base.DataFieldType, out hasChanged_);
            bool flag = false;
            if (0 > num)
            {
                flag = true;
                num = System.Math.Abs(num);
            }
            // The mask with -1L keeps every bit, so this line is only the narrowing cast.
            result = (int)(num & -1L);
            if (flag)
            {
                result *= -1;
            }
            return result;
        }

        # endregion

        # region "Public methods"

        /// <summary>
        /// Addation with overflow autodetection
        /// </summary>
        /// <param name="mvOvVal_">Value to add.</param>
        /// <param name="didOverflow_">[out] 'true' if overflow detected, 'false' if no overflow detected.</param>
        /// <returns>The result of the addation or '0' in error case.</returns>
        public int Add(MbusValueIntOverflow mvOvVal_, out bool didOverflow_)
        {
            long num;
            if (DataFieldTypeHelper.IsSignedFieldType(base.DataFieldType))
            {
                num = base.Int64Value.GetValueOrDefault();
            }
            else
            {
                num = (long)base.UInt64Value.GetValueOrDefault();
            }
            // If either operand is invalid or missing, the current value is only truncated and
            // returned. DataValue is not changed, and the out flag reports only that truncation.
            if (!(base.Valid && mvOvVal_ != null && mvOvVal_.Valid))
            {
                return this.ConvertOperationResult(num, out didOverflow_);
            }
            // Both operands are truncated to their own limits before adding. A truncation of
            // either one counts as an overflow, as does one of the sum.
            num = MbusValueIntOverflow.TruncateResult(num, this.MaxValue, base.DataFieldType, out didOverflow_);
            long num2;
            // Equal decimal places allow the raw integer values to be added. Otherwise the other
            // operand's scaled NumericValue is cast to long, which drops any fractional part.
            if (base.DecimalPlaces == mvOvVal_.DecimalPlaces)
            {
                if (DataFieldTypeHelper.IsSignedFieldType(mvOvVal_.DataFieldType))
                {
                    num2 = mvOvVal_.Int64Value.GetValueOrDefault();
                }
                else
                {
                    num2 = (long)mvOvVal_.UInt64Value.GetValueOrDefault();
                }
            }
            else
            {
                num2 = (long)mvOvVal_.NumericValue;
            }
            bool flag;
            num2 = MbusValueIntOverflow.TruncateResult(num2, mvOvVal_.MaxValue, mvOvVal_.DataFieldType, out flag);
            if (flag)
            {
                didOverflow_ = true;
            }
            long num3 = num + num2;
            bool flag2;
            int num4 = this.ConvertOperationResult(num3, out flag2);
            if (flag2)
            {
                didOverflow_ = true;
            }
            // The result is stored back, so Add changes this instance and does not only return a
            // value.
            base.DataValue = num4;
            return num4;
        }

        /// <summary>
        /// Addation with overflow autodetection
        /// </summary>
        /// <param name="mvOvVal_">Value to add.</param>
        /// <returns>The result of the addation or '0' in error case.</returns>
        public int Add(MbusValueIntOverflow mvOvVal_)
        {
            bool flag;
            return this.Add(mvOvVal_, out flag);
        }

        /// <summary>
        /// Subtracts with overflow autodetection
        /// </summary>
        /// <param name="mvOvVal_">Value to subtract.</param>
        /// <param name="didUnderflow_">[out] 'true' if subtraction has underflow, 'false' if no underflow.</param>
        /// <returns>The result of the subtraction or '0' in error case.</returns>
        public int Subtract(MbusValueIntOverflow mvOvVal_, out bool didUnderflow_)
        {
            long num;
            if (DataFieldTypeHelper.IsSignedFieldType(base.DataFieldType))
            {
                num = base.Int64Value.GetValueOrDefault();
            }
            else
            {
                num = (long)base.UInt64Value.GetValueOrDefault();
            }
            if (!(base.Valid && mvOvVal_ != null && mvOvVal_.Valid))
            {
                return this.ConvertOperationResult(num, out didUnderflow_);
            }
            // This flag is reset only on the valid path. Any later truncation, including one
            // caused by overflow above the limit, sets it, so it does not mean a negative result
            // only.
            didUnderflow_ = false;
            // num2 and num4 are 10^MultiplierAdditional for each operand, and stay 1 when it is 0
            // or negative. Example: MultiplierAdditional 3 gives 1000.
            int num2 = 1;
            if (0 < this.MultiplierAdditional)
            {
                double num3 = System.Math.Pow(10.0, (double)this.MultiplierAdditional);
                num2 = (int)System.Math.Round(num3, System.MidpointRounding.AwayFromZero);
            }
            int num4 = 1;
            if (0 < mvOvVal_.MultiplierAdditional)
            {
                double num5 = System.Math.Pow(10.0, (double)mvOvVal_.MultiplierAdditional);
                num4 = (int)System.Math.Round(num5, System.MidpointRounding.AwayFromZero);
            }
            long num6;
            bool truncated;
            if (base.MetricPrefix == mvOvVal_.MetricPrefix)
            {
                // The operands have equal scaling, so the raw stored values are subtracted
                // directly.
                if (base.DecimalPlaces == mvOvVal_.DecimalPlaces)
                {
                    // This value is first rounded down to a multiple of the other operand's
                    // power-of-ten multiplier. It is then truncated, and only after that scaled by
                    // its own multiplier, so both sides meet in the same units.
                    num = MbusValueIntOverflow.RoundDown(num, num4);
                    num = MbusValueIntOverflow.TruncateResult(num, this.MaxValue, base.DataFieldType, out truncated);
                    num *= (long)num2;
                    if (truncated)
                    {
                        didUnderflow_ = true;
                    }
                    if (DataFieldTypeHelper.IsSignedFieldType(mvOvVal_.DataFieldType))
                    {
                        num6 = mvOvVal_.Int64Value.GetValueOrDefault();
                    }
                    else
                    {
                        num6 = (long)mvOvVal_.UInt64Value.GetValueOrDefault();
                    }
                    num6 = MbusValueIntOverflow.TruncateResult(num6, mvOvVal_.MaxValue, mvOvVal_.DataFieldType, out truncated);
                    // The other operand is scaled after its own truncation, so the limit applies
                    // to the stored value and not to the scaled one.
                    num6 *= (long)num4;
                    if (truncated)
                    {
                        didUnderflow_ = true;
                    }
                }
                else
                {
                    // The scales differ, so the other operand is taken through NumericValue. This
                    // value is rounded by that operand's multiplier unless GetMultiplier reports
                    // its out flag.
                    num = MbusValueIntOverflow.RoundDown(num, mvOvVal_);
                    num = MbusValueIntOverflow.TruncateResult(num, this.MaxValue, base.DataFieldType, out truncated);
                    num *= (long)num2;
                    if (truncated)
                    {
                        didUnderflow_ = true;
                    }
                    num6 = (long)mvOvVal_.NumericValue;
                    num6 = MbusValueIntOverflow.TruncateResult(num6, mvOvVal_.MaxValue, mvOvVal_.DataFieldType, out truncated);
                    num6 *= (long)num4;
                    if (truncated)
                    {
                        didUnderflow_ = true;
                    }
                }
            }
            else
            {
                num = MbusValueIntOverflow.RoundDown(num, mvOvVal_);
                num = MbusValueIntOverflow.TruncateResult(num, this.MaxValue, base.DataFieldType, out truncated);
                num *= (long)num2;
                if (truncated)
                {
                    didUnderflow_ = true;
                }
                num6 = (long)mvOvVal_.NumericValue;
                num6 = MbusValueIntOverflow.TruncateResult(num6, mvOvVal_.MaxValue, mvOvVal_.DataFieldType, out truncated);
                num6 *= (long)num4;
                if (truncated)
                {
                    didUnderflow_ = true;
                }
            }
            long num7 = num - num6;
            bool flag;
            int num8 = this.ConvertOperationResult(num7, out flag);
            if (flag)
            {
                didUnderflow_ = true;
            }
            // Subtract changes this instance as well.
            base.DataValue = num8;
            return num8;
        }

        /// <summary>
        /// Subtracts with overflow autodetection
        /// </summary>
        /// <param name="mvOvVal_">Value to subtract.</param>
        /// <returns>The result of the subtraction or '0' in error case.</returns>
        public int Subtract(MbusValueIntOverflow mvOvVal_)
        {
            bool flag;
            return this.Subtract(mvOvVal_, out flag);
        }

        /// <summary>
        /// Set the maximum value.
        /// </summary>
        /// <param name="maxValue_">The new maximum of the instance.</param>
        public void SetMaxValue(uint maxValue_)
        {
            this.MaxValue = maxValue_;
        }

        /// <summary>
        /// Sets the maximum value of the instance based upon the MBUS data type.
        /// If the instance was initialized without any maximum value rule (e.g. default constructor) then it is impossible to set the maximum depending only on the MBUS type.
        /// Note: Therefore an extra member is being added in order to expose the maximum value to the outside :(
        /// </summary>
        /// <param name="treatSignedAsUnsigned_"><c>true</c> in case signed types must be treated as unsigned. <c>false</c> otherwise.</param>
        public void SetMaxValueFromDataFieldType(bool treatSignedAsUnsigned_)
        {
            // Signed types may yield a different limit when treatSignedAsUnsigned_ is true.
            uint maxValue_ = MbusDataInformationField.GetMaxValue(base.DataFieldType, treatSignedAsUnsigned_);
            this.SetMaxValue(maxValue_);
        }

        /// <summary>
        /// Get the list (array) of the contained values in the variable.
        /// If the base variable doesn't support different sets of values,
        /// then 'null' will be returned.
        /// </summary>
        /// <returns>List with contained values or 'null'.</returns>
        public override System.Collections.Generic.IEnumerable<MbusValue> GetList()
        {
            // Overflow integers hold a single value, so there is no list.
            return null;
        }

        /// <summary>
        /// Get the string with the MBus value incl. the metric prefix.
        /// </summary>
        /// <returns>String with the value and metric prefix.</returns>
        public override string ToExString()
        {
            // The limit is passed so the text can be formatted within the range of the value.
            string result = Taldetec.Api.Data.Convertor.ToExString(base.NumericValue, base.DecimalPlaces, base.MetricPrefix, base.MultiplierAdditional, this.MaxValue);
            return result;
        }
        # endregion
    }
}
