namespace Taldetec.Plugins.Device.heat.Data
{
    using System;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceSetup;

    /// <summary>
    /// Data item - Base class for bits data item <see cref="DataItemContainerInteger"/>.
    /// IW and IR both equal.
    /// </summary>
    public abstract class DataItemDeviceSetupBitsBase : DataItemContainerInteger
    {
        #region Constants
        /// <summary>
        /// Only the low 8 bits are looked at, and only bit 2 (0x04) makes a child.
        /// </summary>
        private const int BIT_COUNT = 8;

        /// <summary>
        /// Key in the dependencies whose positive value selects joule units instead of watt-hour
        /// units.
        /// </summary>
        private const int IDENTIFICATION_BITS_KEY = 2;
        #endregion

        /// <summary>
        /// Bits.
        /// </summary>
        [Flags]
        private enum EBits
        {
            /// <summary>
            /// measurement unit, measurement scale.
            /// </summary>
            MeasurementUnitScale = 0x04
        }

        /// <summary>
        /// Constructor for new value.
        /// </summary>
        /// <param name="itemCollection_">Collection owner of this object.</param>
        /// <param name="id_">Data item id.</param>
        /// <param name="value_">Value of Data item.</param>
        /// <param name="valid_">Validity flag < true - a valid, false - an invalid>.</param>
        /// <param name="category_">DataItem category.</param>
        protected DataItemDeviceSetupBitsBase(
            DataItemCollection itemCollection_,
            EDataItem id_,
            int value_,
            bool valid_,
            DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {
        }

        /// <summary>
        /// Gets translated name.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return "Device Setup";
            }
        }

        /// <summary>
        /// Data item child elements.
        /// </summary>
        /// <param name="dependencies_">Conversion parameters.
        /// Initialized where you enter with the double in order of priority of installation.
        /// The estimated lifetime if there is no provision for the given value set as null.</param>
        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            // Without dependencies the unit cannot be chosen, so the existing children are kept
            // unchanged.
            if (dependencies_ == null)
            {
                return;
            }

            this.ClearChildren();

            int mask = 1;

            // Iterate through data item bits.
            for (int bitCount = 0; bitCount < BIT_COUNT; bitCount++)
            {
                DataItemBitEnum bitEnumeration = null;

                bool state = (this.ItemValue & mask) > 0;

                // Create enumeration according to type bit.
                switch (mask)
                {
                    case (int)EBits.MeasurementUnitScale:

                        DataItemBitHeatDsMeasurementUnitScaleIR.EDisplayUnit displayUnit;
                        // A missing key, or a value of zero or less, falls back to the kWh/MWh
                        // scale.
                        if (dependencies_.ContainsKey(IDENTIFICATION_BITS_KEY) &&
                            0 < dependencies_[IDENTIFICATION_BITS_KEY])
                        {
                            // New behaviour
                            if (state)
                            {
                                displayUnit = DataItemBitHeatDsMeasurementUnitScaleIR.EDisplayUnit.GigaJoule;
                            }
                            else
                            {
                                displayUnit = DataItemBitHeatDsMeasurementUnitScaleIR.EDisplayUnit.MegaJoule;
                            }

                            DataItemBitHeatDsMeasurementUnitScaleJoule powerUnitScale =
                                new DataItemBitHeatDsMeasurementUnitScaleJoule(this.ItemCollection, bitCount, (DataItemBitHeatDsMeasurementUnitScaleJoule.EDisplayUnit) Convert.ToInt32(state), this.Valid, this.Category);

                            this.Add(powerUnitScale);
                            if (this.ItemCollection != null)
                            {
                                // The unit scale item is also added to the shared collection so
                                // that other items can find it, not just this parent.
                                this.ItemCollection.Add(powerUnitScale);
                            }
                        }
                        else
                        {
                            // Old behavior: empty OR 0
                            if (state)
                            {
                                displayUnit = DataItemBitHeatDsMeasurementUnitScaleIR.EDisplayUnit.MegaWattHour;
                            }
                            else
                            {
                                displayUnit = DataItemBitHeatDsMeasurementUnitScaleIR.EDisplayUnit.KiloWattHour;
                            }

                            DataItemBitHeatDsMeasurementUnitScaleKwh measurementUnitScaleKwh =
                                new DataItemBitHeatDsMeasurementUnitScaleKwh(this.ItemCollection, bitCount, (DataItemBitHeatDsMeasurementUnitScaleKwh.EDisplayUnit) Convert.ToInt32(state), this.Valid, this.Category);

                            this.Add(measurementUnitScaleKwh);
                            if (this.ItemCollection != null)
                            {
                                this.ItemCollection.Add(measurementUnitScaleKwh);
                            }
                        }

                        // Energy unit option
                        bitEnumeration = new DataItemBitHeatDsMeasurementUnitScaleIR(this.ItemCollection, bitCount, displayUnit, this.Valid, this.Category);
                        break;
                }

                if (bitEnumeration != null)
                {
                    this.Add(bitEnumeration);
                }

                mask <<= 1; // Next bit.
            }
        }

        /// <summary>
        /// Creating the basic value of Data Item
        /// </summary>
        public override void CreateValue()
        {
            base.CreateCommonValue();
        }

        /// <summary>
        /// Comparison with another object of the same type.
        /// </summary>
        /// <param name="obj_">An object to compare</param>
        /// <returns>
        /// A signed integer that indicates the relative values of this instance and passed object
        /// <0 - this less then object
        ///  0 - this equal to object
        /// >0 - this greater then object
        /// </returns>
        public override int CompareTo(object obj_)
        {
            int comparison = base.CompareTo(obj_);

            if (this.GetType() == obj_.GetType())
            {
                DataItemContainerInteger integerobj = obj_ as DataItemContainerInteger;
                if (integerobj != null)
                {
                    // Only the low 12 bits are compared, so bits above 0x0FFF do not change the
                    // ordering.
                    comparison = (this.ItemValue & 0x0FFF).CompareTo(integerobj.ItemValue & 0x0FFF);
                }
            }

            return comparison;
        }
    }
}
