namespace Taldetec.Plugins.Device.heat.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.Extensions;
    using Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceConfiguration;

    /// <summary>
    /// Data item - configuration of device - readonly.
    /// </summary>
    [Browsable(false)]
    [ReadOnly(true)]
    [Serializable]
    public class DataItemDeviceConfigurationBitsIR : DataItemContainerInteger, IDataCreator
    {
        #region Constants
        /// <summary>
        /// Only the low 16 bits are looked at, which covers every flag in EBits up to 0x4000.
        /// </summary>
        private const int BIT_COUNT = 16;
        #endregion

        /// <summary>
        /// Bits.
        /// </summary>
        [Flags]
        public enum EBits : uint
        {
            /// <summary>
            ///  Heat Metering Type flag.
            /// </summary>
            HeatMetering = 0x01,

            /// <summary>
            /// Cold Metering Type flag.
            /// </summary>
            ColdMetering = 0x02,

            /// <summary>
            /// Impulse input 1 present.
            /// </summary>
            HeatCom_Imp1Present = 0x04,

            /// <summary>
            /// Impulse input 2 present.
            /// </summary>
            HeatCom_Imp2Present = 0x08,

            /// <summary>
            /// Installation location.
            /// </summary>
            InstallationLocation = 0x10,

            /// <summary>
            /// Heat medium.
            /// </summary>
            SolarMeter = 0x20,

            /// <summary>
            /// Display unit.
            /// </summary>
            DisplayUnit = 0x40,

            /// <summary>
            /// Temperature sensor short circuit.
            /// </summary>
            HeatCom_TempSensorCross = 0x2000,

            /// <summary>
            /// Temperature sensor rock.
            /// </summary>
            HeatCom_ShortRock = 0x4000
        }

        /// <summary>
        /// Standard private constructor.
        /// Sets Id and default Name.
        /// </summary>
        private DataItemDeviceConfigurationBitsIR()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Constructor for new value.
        /// </summary>
        /// <param name="itemCollection_">Collection owner of this object.</param>
        /// <param name="value_">Value of Data item.</param>
        /// <param name="valid_">Flag validity <true - valid, false - invalid>.</param>
        /// <param name="category_">DataItem category.</param>
        public DataItemDeviceConfigurationBitsIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DeviceConfigurationBitsIR, value_, valid_, category_)
        {
            // The item is shown in the UI but cannot be edited.
            this.SetUIState(EUiState.Hidden, false);
            this.SetUIState(EUiState.Readonly, true);
        }

        /// <summary>
        /// Gets translated name.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return "Device Configuration";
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
            // Old children are removed first so that calling this again does not add them twice.
            this.ClearChildren();

            int mask = 1;

            for (int bitCount = 0; bitCount < BIT_COUNT; bitCount++)
            {
                DataItemBitEnum children = null;

                // With a 16-bit mask the test stays positive, so a set bit always reads as true.
                bool state = (this.ItemValue & mask) > 0;

                // Only bits 4, 5 and 6 (0x10, 0x20, 0x40) get child items; the other flags, such
                // as the temperature sensor bits at 0x2000 and 0x4000, get none.
                switch (mask)
                {
                    case 0x0010:
                        children = new DataItemBitDcInstallationLocationR(this.ItemCollection, bitCount, state, this.Valid, this.Category);
                        break;

                    case 0x0020:
                        children = new DataItemBitDcHeatMediumR(this.ItemCollection, bitCount, state, this.Valid, this.Category);
                        break;

                    case 0x0040:
                        children = new DataItemBitDcDisplayUnitR(this.ItemCollection, bitCount, state, this.Valid, this.Category);
                        break;
                }

                if (children != null)
                {
                    this.Add(children);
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
                    // Only the low 12 bits are compared, so the sensor flags at 0x2000 and 0x4000
                    // do not make two values unequal; for example 0x2011 and 0x0011 compare as
                    // equal.
                    comparison = (this.ItemValue & 0x0FFF).CompareTo(integerobj.ItemValue & 0x0FFF);
                }
            }

            return comparison;
        }

        /// <summary>
        /// Creates a data item of the type corresponding to the called instance
        /// using the supplied parameters.
        /// </summary>
        /// <param name="dataParams_">Dat item parameters.</param>
        /// <returns>New <seealso cref="DataItem"/> instance.</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItemContainerInteger retVal = null;

            // Convert value from database.
            DbString valueString = dataParams_.ValueAsString;
            object value = this.ConvertFromString(valueString);

            if (value != null)
            {
                // Children are built at once from the stored dependencies, so an item loaded from
                // storage already has its bit children.
                retVal = new DataItemDeviceConfigurationBitsIR((DataItemCollection)dataParams_.OwnerItems, (int)value, dataParams_.Valid, dataParams_.Category);
                retVal.CreateChildren(dataParams_.DataItemDependencies);
            }

            return retVal;
        }
    }
}
