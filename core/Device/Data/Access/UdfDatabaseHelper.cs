using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;

using Taldetec.Device.Data.Store.DeviceDb;

namespace Taldetec.Device.Data.Access
{
    using Exception = System.Exception;
    /// <summary>
    /// helper class for database access that uses the UDFs of the device install
    /// </summary>
    internal class UdfDatabaseHelper
    {
        #region Feldvariablen

        /// <summary>
        /// The logger object
        /// </summary>
        private static readonly ILogger _log =
            LoggerFactory.Inst.GetLogger(typeof (UdfDatabaseHelper));

        /// <summary>
        /// the device database
        /// </summary>
        private readonly DeviceDatabase _devDb = null;

        /// <summary>
        /// CacheUDFs der Geräte
        /// </summary>
        private Dictionary<int, UdfMemoryCollection> _udfCache = null;

        /// <summary>
        /// true if reading the data is to be cancelled
        /// </summary>
        private volatile bool _doCancelReadData = false;

        #endregion // Feldvariablen

        #region Properties

        /// <summary>
        /// The data type of the device data
        /// </summary>
        public EDeviceDataType DeviceDataType { private get; set; }

        #endregion // Properties

        #region Konstruktion

        /// <summary>
        /// Creates a new instance of UdfDatabaseHelper
        /// </summary>
        /// <param name="devDb_">a device database instance</param>
        /// <remarks>
        /// the database' OpenConnection() method has ben called before, so
        /// the database is open!
        /// </remarks>
        public UdfDatabaseHelper(DeviceDatabase devDb_)
        {
            if (devDb_ == null)
            {
                throw new ArgumentNullException("devDb_");
            }
            
            _devDb = devDb_;

            _udfCache = null;
        }

        #endregion // Konstruktion

        #region private Methoden

        #region public sealed methods

        /// <summary>
        /// returns the list of device objects that are supported by installed plugins
        /// </summary>
        /// <param name="availPlugins_">a list of available device plugins</param>
        /// <param name="onlySupported_">
        /// true for only supported devices,
        /// false for all devices
        /// </param>
        /// <returns>the found device data, otherwise null</returns>
        public IList<Devices> GetAllDevices(IList<DeviceComponent> availPlugins_, 
                                            bool onlySupported_ = true)
        {
            if (availPlugins_ == null)
            {
                throw new ArgumentNullException("availPlugins_");
            }

            // wasOpen tells whether the caller already held an open connection; it is closed in
            // finally only if it was opened here, so nested calls share one connection.
            bool wasOpen = false;
            _devDb.OpenConnection(out wasOpen, false);
            IList<Devices> retVal = null;
            try
            {
                var devs = _devDb.DeviceDao.GetAllDevices();

                // When all devices are wanted, or the query returns null, the list is passed
                // through unfiltered; a null result becomes an empty list below.
                if (devs != null &&
                    onlySupported_)
                {
                    retVal  = new List<Devices>();

                    foreach (var dev in devs)
                    {
                        // is the device component available and does it support the device
                        var devComp = GetDeviceComponent(dev, availPlugins_);
                        if (devComp == null)
                        {
                            continue;
                        }

                        retVal.Add(dev);
                    }
                }
                else
                {
                    retVal = devs;
                }
            }
            finally
            {
                if (!wasOpen &&
                    _devDb != null)
                {
                    _devDb.CloseConnection();
                }
            }

            if (retVal == null)
            {
                retVal = new List<Devices>();
            }

            // Ordering by Id gives a stable device order, which the progress reporting in
            // ReadAllDbData relies on.
            retVal = retVal.OrderBy(dev_ => dev_.Id).ToList();

            return retVal;
        }

        /// <summary>
        /// Reads the device data from the database (all devices)
        /// </summary>
        /// <param name="availPlugins_"> List of available device plugins</param> 
        /// <param name="sendProgress_">true to send the progress</param>
        /// <returns>the read device data</returns>
        public IList<DeviceDataItemsSet> ReadAllDbData(IList<DeviceComponent> availPlugins_, 
                                                       bool sendProgress_ = true)
        {
            // cache zurücksetzen
            if (_udfCache != null)
            {
                _udfCache.Clear();
            }
            _udfCache = null;
            
            if (availPlugins_ == null)
            {
                throw new ArgumentNullException("availPlugins_");
            }
            
            // give a chance...
            bool wasOpen = false;
            _devDb.OpenConnection(out wasOpen, false);
            List<DeviceDataItemsSet> itemsList  = new List<DeviceDataItemsSet>();
            try
            {
                // GetAllDevices returns only devices with an available, supporting plugin, already
                // ordered by Id; its own open/close sees the connection already open and leaves it
                // open.
                var devs        = GetAllDevices(availPlugins_);
                var udfs        = _devDb.UdfDao.GetAllUdfDeviceDatas();
                var dependLst   = _devDb.DependencyDao.GetAllDependcies();

                uint    count   = 0;
                uint    amount  = (uint)devs.Count;
                if (sendProgress_)
                {
                    RegisterEvents();
                    SendProgress(count, amount, String.Empty);
                }
                // The cancel flag is reset before the loop, so a cancel left over from an earlier
                // read does not stop this one; it is volatile because the cancel event can be
                // raised on another thread.
                _doCancelReadData = false;

                foreach (var dev in devs)
                {
                    // On cancel the whole result is discarded (null is returned) and the progress
                    // is reset to 0 of 0; this progress is sent even when sendProgress_ is false.
                    if (_doCancelReadData)
                    {
                        itemsList = null;
                        SendProgress(0, 0, String.Empty);
                        break;
                    }

                    // The count advances for skipped devices too, so progress still reaches amount
                    // when some devices yield no items.
                    ++count;
                    // UDFs des Geräts
                    var devUdfs = GetAllUdfDatas(udfs, dev.Id);
                    if (devUdfs == null)
                    {
                        continue;
                    }

                    var devComp = GetDeviceComponent(dev, availPlugins_);
                    if (devComp == null)
                    {
                        continue;
                    }

                    var items = GetItems(dev,            
                                         devComp, 
                                         devUdfs,
                                         dependLst?.Where(depend_ => depend_.DevID == dev.Id).ToList());
                    if (items == null)
                    {
                        continue;
                    }
                    itemsList.Add(items);

                    if (sendProgress_)
                    {
                        SendProgress(count, amount, dev.IdentificationNumber);
                    }
                }
            }
            finally
            {
                // Handlers are removed in finally so that an exception does not leave this
                // instance subscribed to the static cancel event.
                if (sendProgress_)
                {
                    UnregisterEvents();
                }

                if (!wasOpen &&
                    _devDb != null)
                {
                    _devDb.CloseConnection();
                }
            }

            return itemsList;
        }

        /// <summary>
        /// sends the progress
        /// </summary>
        /// <param name="count_">actual count</param>
        /// <param name="amount_">max. count</param>
        /// <param name="text_">optional text to display</param>
        private void SendProgress(uint   count_, 
                                  uint   amount_, 
                                  string text_ = null)
        {
            var progressArgs = new ProgressEventArgs(text_, count_, amount_);
            EventManager.InvokeSetProgress(this, progressArgs);
        }

        /// <summary>
        /// registers the needed events
        /// </summary>
        private void RegisterEvents()
        {
            EventManager.SetCancelCmd += OnSetCancelCmd;
        }

        /// <summary>
        /// unregisters the needed events
        /// </summary>
        private void UnregisterEvents()
        {
            EventManager.SetCancelCmd -= OnSetCancelCmd;
        }

        /// <summary>
        /// The handler for cancel commands
        /// </summary>
        /// <param name="sender_">sender</param>
        /// <param name="evArgs_">The event arguments</param>
        private void OnSetCancelCmd(Object         sender_, 
                                    CancelCmdEventArgs evArgs_)
        {
            if (evArgs_ == null)
            {
                return;
            }

            _log.DebugFormat("*** OnSetBgThdState {0}",
                             evArgs_.DoCancel);

            _doCancelReadData = evArgs_.DoCancel;
        }

        #endregion // public sealed methods

        #region UDF methods

        /// <summary>
        /// returns the cached UDF collection of the given device
        /// </summary>
        /// <param name="udfs_">unfiltered UDF list</param>
        /// <param name="devId_">device id</param>
        /// <returns>the UDF collection of the device, otherwise null</returns>
        private UdfMemoryCollection GetAllUdfDatas(IList<Udfs> udfs_, 
                                                   int         devId_)
        {
            UdfMemoryCollection retVal = null;
            // The lookup is built once per full read, grouping all UDFs by DevID into a collection
            // per device; later calls only look up. A device without UDFs yields null.
            if (_udfCache == null)
            {
                _udfCache = new Dictionary<int, UdfMemoryCollection>();

                foreach (var udf in udfs_)
                {
                    UdfMemoryCollection coll = null; 
                    if (_udfCache.TryGetValue(udf.DevID, out coll))
                    {
                        coll.Add(udf);
                    }
                    else
                    {
                        coll = new UdfMemoryCollection(udf.DevID);
                        _udfCache[coll.DeviceId] = coll;

                        coll.Add(udf);
                    }
                }
            }

            _udfCache.TryGetValue(devId_, out retVal);
            return retVal;
        }

        #endregion // UDF methods


        #region internal methods

        /// <summary>
        /// Reads the device data from the database (one special device)
        /// </summary>
        /// <param name="availPlugins_">
        /// List of available device plugins
        /// </param>
        /// <param name="devId_">device ID</param>
        /// <returns>the read device data</returns>
        public DeviceDataItemsSet ReadOneDeviceDbData(IList<DeviceComponent> availPlugins_,
                                                      int                    devId_)
        {
            if (availPlugins_ == null)
            {
                throw new ArgumentNullException("availPlugins_");
            }

            // give a chance...
            bool wasOpen = false;
            _devDb.OpenConnection(out wasOpen, false);
            DeviceDataItemsSet retVal = null;
            try
            {
                var dev         = _devDb.DeviceDao.GetDevice(devId_);
                var devComp     = GetDeviceComponent(dev, 
                                                     availPlugins_);
                retVal          = GetItems(dev, 
                                           devComp);
            }
            finally
            {
                if (!wasOpen &&
                    _devDb != null)
                {
                    _devDb.CloseConnection();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads the device data from the database (one special device)
        /// </summary>
        /// <param name="availPlugins_">
        /// List of available device plugins
        /// </param>
        /// <param name="identId_">device ident ID</param>
        /// <returns>the read device data</returns>
        public DeviceDataItemsSet ReadOneDeviceIdentDbData(IList<DeviceComponent> availPlugins_,
                                                           int                    identId_)
        {
            if (availPlugins_ == null)
            {
                throw new ArgumentNullException("availPlugins_");
            }

            // give a chance...
            bool wasOpen = false;
            _devDb.OpenConnection(out wasOpen, false);
            DeviceDataItemsSet retVal   = null;
            try
            {
                var dev         = _devDb.DeviceDao.GetDeviceWithIdent(identId_);
                var devComp     = GetDeviceComponent(dev, 
                                                     availPlugins_);
                retVal          = GetItems(dev, 
                                           devComp);
            }
            finally
            {
                if (!wasOpen &&
                    _devDb != null)
                {
                    _devDb.CloseConnection();
                }
            }

            return retVal;
        }

        #region private methods

        /// <summary>
        /// returns all data items of a sample
        /// </summary>
        /// <param name="device_">the device</param>
        /// <param name="devCmpnt_">the corresponding device plugin</param>
        /// <returns>the found set, otherwise null</returns>
        private DeviceDataItemsSet GetItems(Devices           device_, 
                                            IDeviceComponent  devCmpnt_)
        {
            if (devCmpnt_ == null ||
                !devCmpnt_.IsAvailable)
            {
                return null;
            }

            if (device_ == null)
            {
                return null;
            }

            DeviceSession    session = devCmpnt_.DevSession;
            // create the sample
            DeviceDataItemsSet itemSet = session.CreateNewDataItems(device_.Id);
            if (itemSet == null)
            {
                return null;
            }

            // get the dependencies
            DataItemDependencies depend = GetDependencies(device_, itemSet);

            // create the items?
            if (device_.PluginId == itemSet.PluginId && 
                devCmpnt_.IsDeviceSupported(device_))
            {
                // The single-device path loads its UDFs per device and filtered by DeviceDataType,
                // unlike the bulk path, which uses the already grouped UDFs.
                IList<Udfs> udfs = _devDb.UdfDao.GetUdfByDeviceAndDataType(device_.Id, 
                                                                           (int)this.DeviceDataType);

                CreateAllDataItems(itemSet, 
                                   depend, 
                                   session,
                                   udfs);

                if (_log.IsDebugEnabled)
                {
                    _log.DebugFormat("DevId {8}: IdNum={0}, Fabr={1}, Medium={2}, ManuId={3}, depends={4}, pluginId={5}, udfs={6}, items={7}",
                                        device_.IdentificationNumber,
                                        device_.FabricationNumber,
                                        device_.Medium,
                                        itemSet.ManufacturerId,
                                        depend.Count,
                                        session.PluginId,
                                        udfs.Count,
                                        itemSet.Count,
                                        device_.Id);
                }
            }

            // no item(s)?
            if (itemSet.Count <= 0)
            {
                itemSet = null;
            }
            else
            {
                // call device specific method
                itemSet.UpdateItems();
            }

            return itemSet;
        }

        /// <summary>
        /// returns all data items of a sample
        /// </summary>
        /// <param name="device_">the device</param>
        /// <param name="devCmpnt_">the device plugin</param>
        /// <param name="udfs_">the device UDFs</param>
        /// <param name="dependencyList_">the device dependencies</param>
        /// <returns>the found set, otherwise null</returns>
        private DeviceDataItemsSet GetItems(Devices           device_, 
                                            IDeviceComponent  devCmpnt_,
                                            IList<Udfs>       udfs_,
                                            IList<Dependency> dependencyList_)
        {
            if (devCmpnt_ == null ||
                !devCmpnt_.IsAvailable)
            {
                return null;
            }

            if (device_ == null)
            {
                return null;
            }

            DeviceSession    session = devCmpnt_.DevSession;
            // create the items-set
            DeviceDataItemsSet itemSet = session.CreateNewDataItems(device_.Id);
            if (itemSet == null)
            {
                return null;
            }

            // get the dependencies
            DataItemDependencies depend = GetDependencies(itemSet, 
                                                         dependencyList_);

            // create the items?
            if (device_.PluginId == itemSet.PluginId && 
                devCmpnt_.IsDeviceSupported(device_))
            {
                CreateAllDataItems(itemSet, 
                                   depend, 
                                   session,
                                   udfs_);
            }

            // no item(s)?
            if (itemSet.Count <= 0)
            {
                itemSet = null;
            }

            return itemSet;
        }

        /// <summary>
        /// returns the database categories by their category id
        /// </summary>
        /// <returns>dictionary of category id and category</returns>
        private Dictionary<int, Category> GetDbCategories()
        {
            var catLst      = _devDb.CategoryDao.GetAllCategories();
            var catDict     = new Dictionary<int, Category>();

            foreach (var cat in catLst)
            {
                catDict[cat.CatID] = cat;
            }

            return catDict;
        }

        /// <summary>
        /// Gets the corresponding DataItemCategory for given WKKategorie.catId
        /// </summary>
        /// <param name="dbCategories_">
        /// dictionary of know categories, here referring to Wk_Kategorie.catId.
        /// If null this method will create one from scratch also referring to
        /// Wk_Kategorie.catId.
        /// </param>
        /// <param name="catId_">the database category id (referring to a category in Wk_KategorieTemplate, not to Wk_Kategorie.catId!)</param>
        /// <param name="items_">the sample to have the DataItemCategory instance</param>
        private DataItemCategory GetCategory(ref Dictionary<int, Category> dbCategories_, 
                                             int                           catId_, 
                                             DeviceDataItemsSet            items_)
        {
            // no DB categories given?
            if (dbCategories_ == null)
            {
                // The category lookup is loaded lazily on first use and handed back through ref,
                // so one database query serves all UDFs of a device.
                dbCategories_ = GetDbCategories();
            }
            
            if (dbCategories_ == null)
            {
                return null;
            }

            // no device?
            if (items_ == null)
            {
                return null;
            }
            
            // category unknown?
            if (!dbCategories_.ContainsKey(catId_))
            {
                return null;
            }

            // get the category
            Category dbCat = null;
            dbCat = dbCategories_[catId_];

            // get the item category for the given category
            DataItemCategory  cat = null;
            cat = items_.GetCategory(dbCat.CatObjectID);

            return cat;
        }

        /// <summary>
        /// creates all data items from UDF items
        /// </summary>
        /// <param name="items_">the device data items</param>
        /// <param name="dependencies_">the dependency list</param>
        /// <param name="devSession_">the device plugin</param>
        /// <param name="udfs_">the UDF items</param>
        /// <returns>list of UDFs for which no item could be created</returns>
        /// <remarks>
        /// UDFs were already checked for IsAssigned
        /// </remarks>
        private IList<Udfs> CreateAllDataItems(DeviceDataItemsSet items_,
                                               DataItemDependencies dependencies_,
                                               DeviceSession devSession_,
                                               IList<Udfs> udfs_)
        {
                // create all items for which dependencies are fulfilled
            if (udfs_ == null || 
                udfs_.Count <= 0)
            {
                return null;
            }

            if (devSession_ == null)
            {
                return udfs_;
            }

            Dictionary<int, IDataCollection> colls = new Dictionary<int, IDataCollection>();

            // first: create DataItems for prepared DeviceProps
            Dictionary<EDataItem, DataItem> preparedItems = null;
            Dictionary<int, Category>   dbCategories_ = null;
            preparedItems = PrepareItems(items_, 
                                         ref dbCategories_, 
                                         ref colls,
                                         dependencies_, 
                                         devSession_, 
                                         udfs_);
            if (preparedItems != null && 
                preparedItems.Count > 0)
            {
                if (_log.IsDebugEnabled)
                {
                    _log.DebugFormat("Device {0} ({1}): {2} items prepared!",
                                        items_.DeviceId,
                                        items_.ModelVersion,
                                        preparedItems.Count);
                }
            }

            // to avoid parenting same item multiple times!
            List<IDataCollection> itemParenteds = new List<IDataCollection>(colls.Values);

            // second: create all collection DataItems for which dependencies are fulfilled
            IList<Udfs> noItem = CreateDataItems(items_, 
                                                 ref dbCategories_, 
                                                 ref colls, 
                                                 dependencies_,
                                                 devSession_, 
                                                 udfs_,
                                                 true);
            foreach (IDataCollection collItem in colls.Values)
            {
                if (collItem == null)
                {
                    continue;
                }

                // already parented?
                if (itemParenteds.Contains(collItem))
                {
                    continue;
                }

                // create child objects
                collItem.CreateChildren(dependencies_);

                // save for not parenting again
                itemParenteds.Add(collItem);
            }
            
            // third: try to create all UDFs that had no item with other items existent now
            if (noItem != null && 
                noItem.Count > 0)
            {
                noItem = CreateDataItems(items_, 
                                         ref dbCategories_, 
                                         ref colls, 
                                         dependencies_,
                                         devSession_, 
                                         noItem,
                                         false);
                if (noItem != null && 
                    noItem.Count > 0)
                {
                    if (_log.IsInfoEnabled)
                    {
                        _log.InfoFormat("Device {0} ({1}): {2} UDFs couldn't be converted to DataItems!",
                                            items_.DeviceId,
                                            items_.ModelVersion,
                                            noItem.Count);
                    }
                }
                foreach (IDataCollection collItem in colls.Values)
                {
                    if (collItem == null)
                    {
                        continue;
                    }

                    // already parented?
                    if (itemParenteds.Contains(collItem))
                    {
                        continue;
                    }

                    // create child objects
                    collItem.CreateChildren(dependencies_);

                    // save for not parenting again
                    itemParenteds.Add(collItem);
                }
            }
            
            // no item(s)?
            if (items_.Count <= 0)
            {
                items_ = null;
            }

            return noItem;
        }

        /// <summary>
        /// creates all data items from UDF items
        /// </summary>
        /// <param name="items_">the device data items</param>
        /// <param name="dbCategories_">the dictionary for DB categories</param>
        /// <param name="colls_">the value dictionary</param>
        /// <param name="dependencies_">the dependency list</param>
        /// <param name="devSession_">the device plugin</param>
        /// <param name="udfs_">the UDF items</param>
        /// <param name="onlyCollections_">
        /// true to create only collection,
        /// false to create all other items
        /// </param>
        /// <returns>UDFs for which no item could be created</returns>
        private IList<Udfs> CreateDataItems(DeviceDataItemsSet items_,
                                            ref Dictionary<int, Category>   dbCategories_,
                                            ref Dictionary<int, IDataCollection> colls_,
                                            DataItemDependencies dependencies_,
                                            DeviceSession devSession_,
                                            IList<Udfs> udfs_,
                                            bool        onlyCollections_ = false)
        {
            if (udfs_ == null || 
                udfs_.Count <= 0)
            {
                return null;
            }

            if (devSession_ == null)
            {
                return udfs_;
            }

            if (items_ == null)
            {
                return udfs_;
            }

            if (colls_ == null)
            {
                colls_ = new Dictionary<int,IDataCollection>();
            }

            IList<Udfs> udfsNoItems = new List<Udfs>();

            foreach (var udf in udfs_)
            {
                var item = CreateDataItem(items_, 
                                          ref dbCategories_, 
                                          ref colls_,
                                          dependencies_, 
                                          devSession_, 
                                          udf, 
                                          onlyCollections_,
                                          false);
                // not created?
                if (item == null)
                {
                    if (_log.IsDebugEnabled &&
                        !onlyCollections_)
                    {
                        _log.DebugFormat("Item für Id=0x{0:X4}={0}, DevId={1}, Key={2}, Value={3} aktuell nicht erzeugbar (wird später nochmal versucht)...",
                                         udf.UdfKnotenID, 
                                         udf.DevID,
                                         udf.UdfKnotenKey   ?? "<null>",
                                         udf.UdfKnotenValue ?? "<null>");
                    }
                    // remind for later try
                    udfsNoItems.Add(udf);
                    continue;
                }

                var coll = item as IDataCollection;

                // already known? (from preparations)
                if (coll != null)
                {
                    // In the collection pass an existing item with the same Id is reused instead
                    // of being added twice, for example one already added during preparation.
                    if (onlyCollections_)
                    {
                        var searchItem = items_.Find<DataItem>(item.Id);
                        if (searchItem == null)
                        {
                            items_.Add(item);
                        }
                        else
                        {
                            item = searchItem;
                        }
                    }
                }

                // only collections?
                if (onlyCollections_)
                {
                    // not a collection?
                    if (coll == null)
                    {
                        udfsNoItems.Add(udf);
                    }
                }
                // it's a normal item
                else
                {
                    // it's a normal item
                    // not yet added?
                    if (item.Parent == null)
                    {
                        var searchItem = items_.Find<DataItem>(item.Id);
                        if (searchItem == null)
                        {
                            items_.Add(item);
                        }
                        else
                        {
                            item = searchItem;
                        }
                    }
                        
                }
            }

            return udfsNoItems;
        }

        /// <summary>
        /// Addiert das übergebene DataItem in die richtige Datenmenge
        /// </summary>
        /// <param name="items_">the sample data items</param>
        /// <param name="colls_">the collection dictionary</param>
        /// <param name="udf_">the related device UDF</param>
        /// <param name="item_">the data item</param>
        /// <returns>true if the parent was newly added</returns>
        private bool AddParentToItem(DeviceDataItemsSet items_,
                                     Dictionary<int, IDataCollection> colls_,
                                     Udfs udf_,
                                     ref DataItem item_)
        {
            // needed objects valid?
            if (udf_ == null ||
                item_ == null)
            {
                return false;
            }

            // get parent value dictionary
            IDataCollection parColl = null;
            if (udf_.KnotenParentID > 0)
            {
                if (colls_ != null &&
                    colls_.ContainsKey(udf_.KnotenParentID))
                {
                    parColl = colls_[udf_.KnotenParentID];
                }
                else
                {
                    _log.WarnFormat("Keine Eltern-Collection für Item mit Id=0x{0:X4}={0}, Name='{1}', Wert='{2}', ParentId=0x{3:X4}={3}gefunden!",
                                    item_.Id,
                                    item_.Name,
                                    item_.ToString(),
                                    udf_.KnotenParentID);
                }
            }

            // no sample?
            if (items_ == null)
            {
                return false;
            }

            var oldItem = items_.Find<DataItem>(item_.Id);

            // no parent? will be items_
            if (parColl == null)
            {
                // this one uses "items"
                if (item_.Parent == null)
                {
                    if (oldItem == null)
                    {
                        items_.Add(item_);
                    }
                    else
                    {
                        item_ = oldItem;
                    }
                }
                return false;
            }
            // use given parent
            else
            {
                // remove from sample
                if (item_.Parent == items_)
                {
                    items_.Remove(item_);
                    item_.Parent = null;
                }

                // now add to dictionary
                bool retVal = false;
                // If the collection already holds an item with the same Id, that instance replaces
                // item_ through the ref parameter, so no duplicate is added.
                if (item_.Parent == null)
                {
                    oldItem = parColl.Find(item_.Id);
                    if (oldItem == null)
                    {
                        parColl.Add(item_);
                    }
                    else
                    {
                        item_ = oldItem;
                    }
                    retVal = true;
                }
                // maybe problem?
                else if (item_.Parent != parColl)
                {
                    _log.WarnFormat("Item mit Id=0x{0:X4}={0}, Name='{1}', Wert='{2}' hat bereits Eltern!",
                                    item_.Id,
                                    item_.Name,
                                    item_.ToString());
                }

                return retVal;
            }
        }

        /// <summary>
        /// Erzeugt DataItem-Objekte (primär DevicePlugins)
        /// </summary>
        /// <param name="items_">the sample data items</param>
        /// <param name="dbCategories_">the dictionary for DB categories</param>
        /// <param name="colls_">the value dictionary</param>
        /// <param name="dependencies_">list of dependencies</param>
        /// <param name="devSession_">the device plugin</param>
        /// <param name="udfs_">the UDF list</param>
        /// <returns>dictionary with HOB ID, DataItem objects</returns>
        private Dictionary<EDataItem, DataItem> PrepareItems(DeviceDataItemsSet                items_, 
                                                             ref Dictionary<int, Category>     dbCategories_,
                                                             ref Dictionary<int, IDataCollection> colls_,
                                                             DataItemDependencies              dependencies_,
                                                             DeviceSession                     devSession_,
                                                             IList<Udfs>                       udfs_)
        {
            // no device plugin?
            if (devSession_ == null)
            {
                return null;
            }

            // item Ids to prepare
            var itemIdsArr = devSession_.GetItemIdsToPrepare();
            if (itemIdsArr == null || 
                itemIdsArr.Length == 0)
            {
                return null;
            }

            Dictionary<EDataItem, DataItem> retVal   = new Dictionary<EDataItem, DataItem>();
            foreach (var clctnItemIdLst in itemIdsArr)
            {
                //===============1.===============
                var tmpResColl = PrepareItem(items_, 
                                             ref dbCategories_, 
                                             ref colls_,
                                             dependencies_, 
                                             devSession_, 
                                             udfs_, 
                                             clctnItemIdLst);
                if (tmpResColl == null || 
                    tmpResColl.Count <= 0)
                {
                    continue;
                }

                // check for new objects
                foreach (var tmpRes in tmpResColl)
                {
                    var newObj = tmpRes.Value;
                    if (newObj == null)
                    {
                        continue;
                    }

                    // add item?
                    if (newObj.Parent == null &&
                        !items_.Contains(newObj))
                    {
                        items_.Add(newObj);
                    }

                    // already added?
                    if (retVal.Keys.Contains(tmpRes.Key))
                    {
                        continue;
                    }

                    // add new list to result
                    retVal.Add(tmpRes.Key, newObj);
                }
            }

            if (retVal.Count <= 0)
            {
                return null;
            }

            // prepare the collections can't be done before because of the order of
            // creating...
            if (colls_ == null)
            {
                colls_ = new Dictionary<int, IDataCollection>();
            }

            foreach (var prepItem in retVal)
            {
                var coll = prepItem.Value as IDataCollection;
                if (coll == null)
                {
                    continue;
                }

                // prepare the collection
                coll.CreateChildren(dependencies_);

                // save in value dictionary for later parenting
                var knotenId = (int)prepItem.Key;
                if (!colls_.ContainsKey(knotenId))
                {
                    colls_.Add(knotenId, coll);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Prepares the given UDFs
        /// </summary>
        /// <param name="items_">the sample data items</param>
        /// <param name="dbCategories_">the dictionary for DB categories</param>
        /// <param name="colls_">the value dictionary</param>
        /// <param name="dependencies_">list of dependencies</param>
        /// <param name="devSession_">the device plugin</param>
        /// <param name="udfs_">the UDF list</param>
        /// <param name="itemIds_">the item IDs to prepare</param>
        /// <returns>dictionary with HOB ID, DataItem objects</returns>
        private List<KeyValuePair<EDataItem, DataItem>> PrepareItem(DeviceDataItemsSet                items_,
                                                                    ref Dictionary<int, Category>     dbCategories_,
                                                                    ref Dictionary<int, IDataCollection> colls_,
                                                                    DataItemDependencies              dependencies_,
                                                                    DeviceSession                     devSession_,
                                                                    IList<Udfs>                       udfs_,
                                                                    List<EDataItem>                   itemIds_)
        {
            List<KeyValuePair<EDataItem, DataItem>> retVal = new List<KeyValuePair<EDataItem, DataItem>>();
            if (items_ == null ||
                devSession_ == null ||
                udfs_ == null)
            {
                return retVal;
            }

            // no item IDs to search for?
            if (itemIds_ == null ||
                itemIds_.Count <= 0)
            {
                return retVal;
            }

            // get relevant UDFs
            var foundUdfs = udfs_.Where(udf_ => itemIds_.Contains(
                                                            udf_.UdfKnotenKey.GetEnumValue(EDataItem.None)));

            // memorize for deleting
            IList<Udfs> removeUdfs = new List<Udfs>();

            var tmpRes = new KeyValuePair<EDataItem, DataItem>(EDataItem.None, null);
            // foreach UDF
            foreach (var udf in foundUdfs)
            {
                // create data item structure
                var item = CreateDataItem(items_, 
                                          ref dbCategories_, 
                                          ref colls_,
                                          dependencies_, 
                                          devSession_, 
                                          udf, 
                                          false,
                                          true);
                if (item == null)
                {
                    continue;
                }

                if (!removeUdfs.Contains(udf))
                {
                    removeUdfs.Add(udf);
                }

                // save to result
                var eId = udf.UdfKnotenKey.GetEnumValue(EDataItem.None);
                tmpRes = new KeyValuePair<EDataItem,DataItem>(eId, item);
                retVal.Add(tmpRes);
            }

            // remove prepared items from list
            foreach (var removeUdf in removeUdfs)
            {
                udfs_.Remove(removeUdf);
            }

            return retVal;
        }

        /// <summary>
        /// Erzeugt DataItem-Objekte (primär DevicePlugins)
        /// </summary>
        /// <param name="items_">the sample data items</param>
        /// <param name="dbCategories_">the dictionary for DB categories</param>
        /// <param name="colls_">the value dictionary</param>
        /// <param name="dependencies_">list of dependencies</param>
        /// <param name="devSession_">the device plugin</param>
        /// <param name="udf_">the UDF</param>
        /// <param name="onlyCollections_">
        /// true to create only collections,
        /// false to create only non-collection items
        /// </param>
        /// <param name="doPrepare_">
        /// true if the item have to be prepared,
        /// false if not
        /// </param>
        /// <returns>DataItem object if known and if attributes/references present, otherwise null</returns>
        private DataItem CreateDataItem(DeviceDataItemsSet                items_, 
                                        ref Dictionary<int, Category>     dbCategories_,
                                        ref Dictionary<int, IDataCollection> colls_,
                                        DataItemDependencies              dependencies_,
                                        DeviceSession                     devSession_,
                                        Udfs                              udf_,
                                        bool                              onlyCollections_,
                                        bool                              doPrepare_)
        {
            // no data?
            if (items_ == null ||
                devSession_ == null ||
                udf_ == null)
            {
                return null;
            }
            
            // get the category
            DataItemCategory cat = GetCategory(ref dbCategories_, 
                                               udf_.CatID, 
                                               items_);
            if (cat == null)
            {
                cat = GetCategory(ref dbCategories_, 
                                  (int)ECategory.None, 
                                  items_);
                // A UDF whose category is not found falls back to the Unknown category and is
                // flagged as a debug value, which later hides the item in the UI (see the Hidden
                // UI state set further down).
                udf_.IsDebugValue = true;
            }

            // get the value list
            if (colls_ == null)
            {
                colls_ = new Dictionary<int, IDataCollection>();
            }
            
            DataItem    item     = null;
            var         itemId   = udf_.UdfKnotenKey.GetEnumValue(EDataItem.None);

            // Creation is wrapped so a plugin throwing on one malformed stored value only drops
            // that item; the exception is logged as a warning and item becomes null, and the
            // remaining UDFs of the device are still processed.
            try
            {
                // create the item object
                item = devSession_.CreateNewDataItem((int)itemId,
                                                     new DbString(udf_.UdfKnotenValue), 
                                                     udf_.UdfValid,
                                                     udf_.UdfUndefined,
                                                     udf_.UdfHidden,
                                                     udf_.UdfReadOnly,
                                                     items_,
                                                     cat,
                                                     dependencies_,
                                                     onlyCollections_);


                // it's an invalid object?
                var invItem = item as DataItemInvalidCommon;
                // it's a null object or an empty array?
                if (item == null)
                {
                    if (_log.IsDebugEnabled &&
                        !onlyCollections_)
                    {
                        _log.DebugFormat("DataItem creation failed for Id={0}=0x{0:X}; value='{1}' (will be ignored)",
                                            itemId,
                                            udf_.UdfKnotenValue ?? "<null>");
                    }
                }
                else if (invItem != null)
                {
                    if (_log.IsDebugEnabled)
                    {
                        _log.DebugFormat("DataItem creation failed for Id={0}=0x{0:X}; value='{1}' (will be ignored): {2}",
                                            itemId,
                                            udf_.UdfKnotenValue ?? "<null>",
                                            item.Name);
                    }

                    item = null;
                }

                // item created?
                if (item != null)
                {
                    // vor eventueller Referenz-Berechnung muss das richtige Item (Collection) gefunden werden
                    AddParentToItem(items_,
                                    colls_,
                                    udf_,
                                    ref item);
                }

                // it's a collection?
                var coll = item as IDataCollection;
                if (coll != null)
                {
                    // it's a new object?
                    if (!colls_.ContainsKey(udf_.UdfKnotenID))
                    {
                        colls_.Add(udf_.UdfKnotenID,
                                   coll);
                    }
                    // it's a double used ID? Shouldn't happen, but ...
                    else if (_log.IsWarnEnabled)
                    {
                        _log.WarnFormat("Created DataItem is a collection for which an entry in the collection dictionary already exists! ID={0}=0x{0}, value='{1}'",
                                        itemId,
                                        udf_.UdfKnotenValue ?? "<null>");
                    }
                }
            }
            catch (Exception exc)
            {
                _log.WarnFormat("DataItem creation failed for Id={0}=0x{0:X}; value='{1}' (will be ignored): {2}",
                                itemId,
                                udf_.UdfKnotenValue ?? "<null>",
                                exc.Message);
                item = null;
            }

            // data items of this type are extended by a second value and a measure unit?
            var valBase = item as DataItemValueBase;
            if (valBase != null)
            {
                valBase.MeasureUnit = udf_.UdfMeasureUnit;

                // second value existent?
                if (udf_.UdfKnotenValue2 != null)
                {
                    // try to convert it
                    var conv = TypeDescriptor.GetConverter(item.GetType());
                    valBase.Valid2 = udf_.UdfValidValue2;
                    try
                    {
                        var val2 = conv.ConvertFrom(udf_.UdfKnotenValue2);
                        if (val2 != null)
                        {
                            valBase.Value2 = val2;
                        }
                    }
                    catch
                    {
                        valBase.ClearValue2();
                    }
                }
            }

            // needed items were created?
            if (item != null)
            {
                // The read-only flag is applied only when the UDF demands it and the item is not
                // already read-only; items that can change their writeability get it directly, all
                // others get only the ReadOnly UI state.
                if (udf_.UdfReadOnly && !item.ReadOnly)
                {
                    // change writeability?
                    var roItem = item as IDataItemChangeWriteability;
                    if (roItem != null)
                    {
                        roItem.ReadOnly = true;
                    }
                    // change added UI state
                    else
                    {
                        item.SetUIState(DataItem.EUiState.ReadOnly, 
                                        true);
                    }
                }

                // set UI state
                if (udf_.UdfHidden ||
                    udf_.IsDebugValue)
                {
                    item.SetUIState(DataItem.EUiState.Hidden, 
                                    false);
                }
            }

            // doing extended prepare?
            if (item != null &&
                doPrepare_)
            {
                devSession_.PrepareNewDataItem(item);
            }

            return item;
        }

        /// <summary>
        /// returns the sample dependencies
        /// </summary>
        /// <param name="items_">sample items</param>
        /// <param name="depList_">the device dependencies</param>
        /// <returns>the found dependencies, otherwise null</returns>
        private DataItemDependencies GetDependencies(DataItemsSet items_, 
                                                     IList<Dependency> depList_)
        {
            if (depList_ == null)
            {
                return null;
            }

            DataItemDependencies retVal = new DataItemDependencies();
            foreach (var depend in depList_)
            {
                // A later dependency with the same key overwrites an earlier one.
                retVal[depend.Key] = depend.Value;
            }

            // save it for parent item
            items_.DataItemDependencies = retVal;

            return retVal;
        }

        /// <summary>
        /// returns the sample dependencies
        /// </summary>
        /// <param name="device_">the sample</param>
        /// <param name="items_">sample items</param>
        /// <returns>the found dependencies, otherwise null</returns>
        private DataItemDependencies GetDependencies(Devices           device_, 
                                                     DataItemsSet  items_)
        {
            if (device_ == null ||
                items_ == null)
            {
                return null;
            }

            DataItemDependencies retVal = null;

            // get the dependencies
            IList<Dependency> devDepLst     = _devDb.DependencyDao.GetAllDependenciesByDevice(device_);
            if (devDepLst != null)
            {
                retVal = new DataItemDependencies();
                foreach (var depend in devDepLst)
                {
                    retVal[depend.Key] = depend.Value;
                }

                // save it for parent item
                items_.DataItemDependencies = retVal;
            }

            return retVal;
        }

        /// <summary>
        /// returns the installed device compatible with the sample
        /// </summary>
        /// <param name="device_">sample</param>
        /// <param name="availPlugins_">available device plugins</param>
        /// <returns>the found plugin, otherwise null</returns>
        private IDeviceComponent GetDeviceComponent(Devices           device_, 
                                                    IList<DeviceComponent> availPlugins_)
        {
            if (availPlugins_ == null ||
                device_ == null)
            {
                return null;
            }

            string msg = null;
            if (_log.IsInfoEnabled)
            {
                msg = String.Format("Device Id={0}, IdNr={1}, Fabr={2}, Medium={3}, AlbatrosId={4}: ",
                                    device_.Id,
                                    device_.IdentificationNumber,
                                    device_.FabricationNumber,
                                    device_.Medium,
                                    device_.AlbatrosIdStr);
            }

            // search for right device component
            DeviceComponent  devCmpnt = null;
            // The plugin is matched only by Id; an unavailable plugin or one that rejects the
            // device counts as not found, and the reason is logged at info level.
            devCmpnt = availPlugins_.FirstOrDefault(plugin_  => plugin_.Id == device_.PluginId);
            // found it?
            if (devCmpnt != null)
            {
                // check of availability
                if (!devCmpnt.IsAvailable)
                {
                    if (_log.IsInfoEnabled)
                    {
                        msg = String.Format("{0}Plugin '{1}' (Id={2}) nicht verfügbar",
                                            msg,
                                            devCmpnt.Description,
                                            devCmpnt.Id);
                    }
                    devCmpnt = null;
                }
                // device supported?
                else if (!devCmpnt.IsDeviceSupported(device_))
                {
                    if (_log.IsInfoEnabled)
                    {
                        msg = String.Format("{0}Plugin '{1}' (Id={2}) unterstützt Gerät nicht",
                                            msg,
                                            devCmpnt.Description,
                                            devCmpnt.Id);
                    }
                    devCmpnt = null;
                }
            }
            else if (_log.IsInfoEnabled)
            {
                msg = String.Format("{0}Kein Plugin mit Id={1} gefunden",
                                    msg,
                                    device_.PluginId);
            }

            if (devCmpnt == null && 
                _log.IsInfoEnabled&& 
                !String.IsNullOrEmpty(msg))
            {
                _log.Info(msg);
            }

            return devCmpnt;
        }

        #endregion // private methods


        #region save device

        /// <summary>
        /// saves the sample to the database
        /// </summary>
        /// <param name="items_">the sample's data items</param>
        /// <param name="availPlugins_">
        /// The list of available device plugins
        /// </param>
        /// <returns>rows saved to database</returns>
        internal int SaveDevice(DeviceDataItemsSet items_, IList<DeviceComponent> availPlugins_)
        {
            int rowsAffected = 0;

            // Saving is delegated to a saver created per call with the current DeviceDataType.
            UdfDatabaseDeviceSaver saver = new UdfDatabaseDeviceSaver(_devDb, this.DeviceDataType);
            rowsAffected = saver.Save(items_, availPlugins_);

            return rowsAffected;
        }

        #endregion // save device

        #region delete

        /// <summary>
        /// löscht das Gerät und alle zugehörigen Instanzen aus der Datenbank
        /// </summary>
        /// <param name="dev_">das zu löschende Gerät</param>
        /// <returns>Betroffene Zeilen in der Datenbank</returns>
        internal int DeleteDevice(Devices dev_)
        {
            int retVal = 0;

            bool wasOpen = false;
            _devDb.OpenConnection(out wasOpen, false);
            try
            {
                // remove in sequnce
                EDeviceDataType devDataType = EDeviceDataType.Param;
                int delRows     = _devDb.UdfDao.DeleteUdf(dev_.Id,
                                                          (int)devDataType);
                retVal += delRows;

                delRows = _devDb.RawDataDao.DeleteRawData(dev_.Id,
                                                          (int)devDataType);
                retVal += delRows;

                devDataType = EDeviceDataType.Read;
                delRows = _devDb.UdfDao.DeleteUdf(dev_.Id,
                                                  (int)devDataType);
                retVal += delRows;

                delRows = _devDb.RawDataDao.DeleteRawData(dev_.Id,
                                                          (int)devDataType);
                retVal += delRows;

                delRows = _devDb.DependencyDao.DeleteDependency(dev_);
                retVal += delRows;

                delRows = _devDb.DeviceDao.DeleteDevice(dev_);
                retVal += delRows;
            }
            finally
            {
                if (!wasOpen &&
                    _devDb != null)
                {
                    _devDb.CloseConnection();
                }
            }

            return retVal;
        }

        #endregion // delete

        #endregion // internal methods

        #endregion // private Methoden
    }
}
