namespace Taldetec.Api.Data
{
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;

    /// <summary>
    /// What a data item creator (IDataCreator) gets to build a new item: the stored value text
    /// and the flags it was stored with, the device data it goes into and the dependencies.
    /// </summary>
    public class DataItemCreationParameters
    {
        #region properties

        /// <summary>
        /// Id of the item to create (an EDataItem value).
        /// </summary>
        public int Id { get; private set; }

        public DbString ValueAsString { get; private set; }

        public bool Valid { get; private set; }

        public bool Undefined { get; private set; }

        public bool Hidden { get; private set; }

        public bool ReadOnly { get; private set; }

        /// <summary>
        /// The device data the new item is added to.
        /// </summary>
        public DeviceDataItemsSet OwnerItems { get; private set; }

        public DataItemCategory Category { get; private set; }

        public DataItemDependencies DataItemDependencies { get; private set; }

        /// <summary>
        /// True if only items that are collections (IDataCollection) are to be created.
        /// </summary>
        public bool OnlyIfCollection { get; private set; }

        #endregion

        #region methods

        public DataItemCreationParameters(int id_, DbString valueAsString_, bool isValid_, bool isUndefined_,
            bool isHidden_, bool isReadOnly_, DeviceDataItemsSet ownerItems_, DataItemCategory category_,
            DataItemDependencies dependencies_, bool onlyIfCollection_ = false)
        {
            Id = id_;
            ValueAsString = valueAsString_;
            Valid = isValid_;
            Undefined = isUndefined_;
            Hidden = isHidden_;
            ReadOnly = isReadOnly_;
            OwnerItems = ownerItems_;
            Category = category_;
            DataItemDependencies = dependencies_;
            OnlyIfCollection = onlyIfCollection_;
        }

        #endregion
    }
}
