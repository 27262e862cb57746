namespace Taldetec.Plugins.Device.heat.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceSetup;

    /// <summary>
    /// Data item - device setup - writeable.
    /// </summary>
    [Browsable(false)]
    [Serializable]
    public class DataItemDeviceSetupBitsIW : DataItemDeviceSetupBitsBase, IDataCreator
    {
        /// <summary>
        /// Standard constructor.
        /// Sets Id and default Name.
        /// </summary>
        public DataItemDeviceSetupBitsIW()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Constructor for new value.
        /// </summary>
        /// <param name="itemCollection_">Collection owner of this object.</param>
        /// <param name="value_">Value of Data item.</param>
        /// <param name="valid_">Validity flag < true - a valid, false - an invalid>.</param>
        /// <param name="category_">DataItem category.</param>
        public DataItemDeviceSetupBitsIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DeviceSetupBitsIW, value_, valid_, category_)
        {
            // The item is not hidden; unlike the IR configuration item it is not marked read-only.
            this.SetUIState(EUiState.Hidden, false);
        }

        /// <summary>
        /// Creates a data item of the type corresponding to the called instance
        /// using the supplied parameters.
        /// </summary>
        /// <param name="dataParams_">Dat item parameters.</param>
        /// <returns>New <seealso cref="DataItem"/> instance.</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItemDeviceSetupBitsBase retVal = null;

            // Convert value from database.
            DbString valueString = dataParams_.ValueAsString;
            object value = this.ConvertFromString(valueString);

            if (value != null)
            {
                // A stored value that cannot be converted gives null; otherwise children are built
                // at once from the stored dependencies.
                retVal = new DataItemDeviceSetupBitsIW(dataParams_.OwnerItems, (int)value, dataParams_.Valid, dataParams_.Category);
                retVal.CreateChildren(dataParams_.DataItemDependencies);
            }

            return retVal;
        }
    }
}
