/*
 * Holds the data items read from one metering device and keeps a set of identification properties
 * (manufacturer, device type, software version, identification and fabrication number, medium,
 * model version) in step with the items added. Every item goes through Add, which hands it to
 * InitDeviceItems; that routes it by id to the matching property, turning R and IR variants into
 * new IR objects. ValidState, IsSameIdentification, CompareTo and CheckForCompatibility then judge
 * a device by those properties. FillCompatibleSet, CopyIdentItems and ReplaceIdentificationFrom
 * move identification between sets, and Clear resets it together with the base collection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using System.Collections.Generic;

namespace Taldetec.Api.Data.Device
{
    /// <summary>
    /// Base for device-specific item sets; besides the item collection it keeps the identification
    /// properties, a private category list and a transient comparison flag used by CompareTo.
    /// </summary>
    public abstract class DeviceDataItemsSet : DataItemsSet, IDeviceIdentification
    {
        /// <summary>
        /// Never below 1: a set with no channel items still counts as one device, e.g. zero
        /// ChannelData items gives 1, three give 3.
        /// </summary>
        public virtual int CountLogicalDevices
        {
            get
            {
                int ret = LogicalDevicesData.Count;
                if (ret > 0)
                {
                    return ret;
                }
                return 1;
            }
        }

        /// <summary>
        /// Builds a new list on every read by looking up the four ChannelData ids in order, so it
        /// holds between zero and four items, and only those found.
        /// </summary>
        public List<DataItemsChannel> LogicalDevicesData
        {
            get
            {
               var list = new List<DataItemsChannel>();
                DataItemsChannel di = null;
                var ids = new List<EDataItem>
                    {
                        EDataItem.ChannelData0,
                        EDataItem.ChannelData1,
                        EDataItem.ChannelData2,
                        EDataItem.ChannelData3
                    };
                foreach (var id in ids)
                {
                    di = Find<DataItemsChannel>(id, false);
                    if (di != null)
                    {
                        list.Add(di);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Distinct channel numbers of the channel items in first-seen order; channels 0, 1, 1 give
        /// [0, 1], and no channel items gives an empty list.
        /// </summary>
        public List<int> LogicalDevicesNums
        {
            get
            {
                List<DataItemsChannel> list = LogicalDevicesData;
                int count = 0;
                if (list != null)
                {
                    count = list.Count;
                }
                if (list == null || count <= 0)
                {
                    return new List<int>(0);
                }

                var nums = new List<int>(count);
                int channel;
                foreach (var item in list)
                {
                    channel = item.Channel;
                    if (!nums.Contains(channel))
                    {
                        nums.Add(channel);
                    }
                }
                return nums;
            }
        }

		/// <summary>
        /// Gets or sets medium of the device
        /// </summary>
        public DataItemMediumBase Medium { get; private set; }

        /// <summary>
        /// When no identification number was stored but a fabrication number was, a new IR
        /// identification item is built from the fabrication number's collection, value, validity
        /// and category, so either item alone satisfies this property.
        /// </summary>
        public DataItemIdentificationNumberBase IdentificationNumber
        {
            get
            {
                DataItemIdentificationNumberBase ret = _identificationNumber;
                if (ret == null && _diFabricationNumber != null)
                {
                    ret = new DataItemIdentificationNumberIR(_diFabricationNumber.ItemCollection, _diFabricationNumber.ItemValue, _diFabricationNumber.Valid, _diFabricationNumber.Category);
                }
                return ret;
            }
            private set
            {
                _identificationNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets software version
        /// </summary>
        public DataItemSoftwareVersionBase SoftwareVersion { get; private set; }

        /// <summary>
        /// Gets or sets type of the device
        /// </summary>
        public DataItemDeviceTypeBase DeviceType { get; private set; }

        /// <summary>
        /// Gets or sets ID of the manufacturer
        /// </summary>
        public DataItemManufacturerBase ManufacturerId { get; private set; }

        /// <summary>
        /// Gets or sets model version
        /// </summary>
        public DataItemModelVersionBase ModelVersion 
        {
            get
            {
                return _diModelVersion;
            }
            // Keeps AlbatrosId in step with the model version: a null value gives an id of 0.
            private set
            {
                _diModelVersion = value;
                ulong id = 0;
                if (value != null)
                {
                    id = value.AlbatrosIdValue;
                }
                // An existing AlbatrosId is updated in place rather than replaced, so any
                // reference already held to it sees the new value.
                if (AlbatrosId == null)
                {
                    AlbatrosId = new AlbatrosId(id);
                }
                else
                {
                    AlbatrosId.Value = id;
                }
            }
        }

        /// <summary>
        /// Get AlbatrosId of ModelVersion
        /// </summary>
        public AlbatrosId AlbatrosId { get; protected set; }

        /// <summary>
        /// Mirror of IdentificationNumber: with no stored fabrication number, a new IR item is
        /// derived from the identification number, so either item alone makes both properties
        /// non-null.
        /// </summary>
        public DataItemFabricationNumberBase FabricationNumber
        {
            get
            {
                DataItemFabricationNumberBase ret = _diFabricationNumber;
                if (ret == null && _identificationNumber != null)
                {
                    ret = new DataItemFabricationNumberIR(_identificationNumber.ItemCollection, _identificationNumber.ItemValue, _identificationNumber.Valid, _identificationNumber.Category);
                }
                return ret;
            }
            private set
            {
                _diFabricationNumber = value;
            }
        }

		/// <summary>
		/// Gets or sets id of the plugin who owns the device
		/// </summary>
		public int PluginId { get; set; }

		/// <summary>
        /// Gets or sets id of the device
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// Returns Name as it is, with no translation step.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
				return Name;
            }
        }

        /// <summary>
        /// Categories registered through AddCategory; kept free of duplicates by the Contains
        /// checks.
        /// </summary>
        private readonly List<DataItemCategory> _categories = new List<DataItemCategory>();

        /// <summary>
        /// Backing fields for the two properties whose getters fall back on each other; code that
        /// must know whether an item was really stored reads these fields, not the properties.
        /// </summary>
        private DataItemIdentificationNumberBase _identificationNumber = null;
        private DataItemFabricationNumberBase _diFabricationNumber = null;
        private DataItemModelVersionBase _diModelVersion = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pluginId_">Id of the plugin who owns the device</param>
        /// <param name="deviceId_">Id of the device</param>
        protected DeviceDataItemsSet(int pluginId_, int deviceId_)
        {
            PluginId = pluginId_;
            DeviceId = deviceId_;
        }

        /// <summary>
        /// Create DataItemSet with necessary data items to query
        /// compatibility of devices
        /// </summary>
        protected DataItemsSet FillCompatibleSet(DeviceDataItemsSet ret_)
        {
            if (ret_ == null)
            {
                return null;
            }

            // Copies references to this set's identification items into ret_; the private setters
            // can be reached because ret_ is of the same class, and the getters may hand over a
            // derived IR item instead of a stored one.
            ret_.DeviceId = DeviceId;
            ret_.ManufacturerId = ManufacturerId;
            ret_.DeviceType = DeviceType;
			ret_.SoftwareVersion = SoftwareVersion;
			ret_.IdentificationNumber = IdentificationNumber;
            ret_.Medium = Medium;
            ret_.ModelVersion = ModelVersion;
            // Runs after the ModelVersion assignment, whose setter already set ret_.AlbatrosId
            // from the model version; a clone of this set's AlbatrosId then takes its place, so
            // ret_ never shares the instance with this set.
            ret_.AlbatrosId = AlbatrosId != null ? AlbatrosId.Clone() : ret_.AlbatrosId;
            ret_.FabricationNumber = FabricationNumber;
            if (DataItemDependencies != null)
            {
                // The dependencies are passed to a new DataItemDependencies instance rather than
                // assigned, so ret_ gets its own object.
                ret_.DataItemDependencies = new DataItemDependencies(DataItemDependencies);
            }
            return ret_;
        }

        /// <summary>
        /// Resets the base collection first, then every identification property; PluginId is left
        /// as it is.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            DeviceId = 0;
            ManufacturerId = null;
            DeviceType = null;
            SoftwareVersion = null;
            IdentificationNumber = null;
            Medium = null;
            // Going through the setter also resets AlbatrosId to 0 rather than removing it.
            ModelVersion = null;
            FabricationNumber = null;
            
            DataItemDependencies = null;
        }

        /// <summary>
        /// Duplicates are skipped, so adding the same category twice keeps a single entry.
        /// </summary>
        protected void AddCategory(DataItemCategory diCategory_)
        {
            if (!_categories.Contains(diCategory_))
            {
                _categories.Add(diCategory_);
            }
        }

        protected void RemoveCategory(DataItemCategory diCategory_)
        {
            if (_categories.Contains(diCategory_))
            {
                _categories.Remove(diCategory_);
            }
        }

        /// <summary>
        /// Removes every category whose Id equals eCategory_; null entries are passed over.
        /// </summary>
        protected void RemoveCategory(ECategory eCategory_)
        {
            int count = 0;
            for (int i = 0; i < _categories.Count; i++)
            {
                DataItemCategory ic = _categories[i];
				if (ic != null)
				{
					if (ic.Id == eCategory_)
					{
						// Removing inside the index loop moves the next entry into slot i, which
						// the loop then steps past, so a matching neighbour can survive one pass.
						_categories.Remove(ic);
						count++;
					}
				}
            }
            if (count > 0)
            {
                // Another pass is made whenever this one removed something; the recursion stops at
                // the first pass that finds no match.
                RemoveCategory(eCategory_);
            }
        }

        /// <summary>
        /// Hides every item in this collection whose category Id matches; items without a category
        /// are left alone.
        /// </summary>
        public void HideCategoryItems(ECategory eCategory_)
        {
            for (int i = 0; i < Count; i++)
            {
                DataItem di = this[i];
                if (di != null && di.Category != null && di.Category.Id == eCategory_)
                {
                    di.CategoryVisible = false;
                }
            }
        }

        /// <summary>
        /// Counterpart of HideCategoryItems, setting CategoryVisible back to true for the same
        /// matching items.
        /// </summary>
        public void ShowCategoryItems(ECategory eCategory_)
        {
            for (int i = 0; i < Count; i++)
            {
                DataItem di = this[i];
                if (di != null && di.Category != null && di.Category.Id == eCategory_)
                {
                    di.CategoryVisible = true;
                }
            }
        }

        /// <summary>
        /// Returns the first registered category whose enum Id, cast to int, equals itemId_, or
        /// null if none matches.
        /// </summary>
        public DataItemCategory GetCategory(int itemId_)
        {
            DataItemCategory ret = null;
            foreach (DataItemCategory di in _categories)
            {
                if ((int)di.Id == itemId_)
                {
                    ret = di;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Takes up to twelve identification items from srcItems_ through this set's Add, so each
        /// also sets the matching property; the item objects themselves are added, and Add clears
        /// their Parent.
        /// </summary>
        public  void CopyIdentItems(DeviceDataItemsSet srcItems_)
        {
            DataItem di = srcItems_.Find(EDataItem.UserData72ManufacturerId);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.UserData72DeviceTypeR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.UserData72DeviceTypeIR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.UserData72DeviceSoftwareVersion);
            if (di != null)
            {
                Add(di);
            }
            
            di = srcItems_.Find(EDataItem.UserData72IdentificationNumber);
            if (di != null)
            {
                Add(di);
            }

            // Order matters for the medium: ModuleWaterMedium, then MediumR, then MediumIR each
            // overwrite Medium, so the last one found decides it; model version and fabrication
            // number likewise end on the IR item if present.
            di = srcItems_.Find(EDataItem.ModuleWaterMedium);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.UserData72MediumR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.UserData72MediumIR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.ModelVersionR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.ModelVersionIR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.FabricationNumberR);
            if (di != null)
            {
                Add(di);
            }

            di = srcItems_.Find(EDataItem.FabricationNumberIR);
            if (di != null)
            {
                Add(di);
            }
        }

        /// <summary>
        /// Maps an added item onto its identification property by Id; ids not listed leave every
        /// property unchanged.
        /// </summary>
        public virtual void InitDeviceItems(DataItem item_)
        {
            var id = item_.Id;
            switch (id)
            {
                case EDataItem.UserData72ManufacturerId:
                    // Taken with an as cast, so an item with this id but of another type sets the
                    // property to null, replacing an earlier value.
                    ManufacturerId = item_ as DataItemManufacturerBase;
                    break;
                case EDataItem.UserData72MediumR:
                case EDataItem.UserData72MediumIR:
                case EDataItem.ModuleWaterMedium:
                    // All three medium ids are stored as a new DataItemMediumIR, whichever form
                    // was added.
                    Medium = GetMediumAsIR(item_);
                    break;
                case EDataItem.ModelVersionR:
                case EDataItem.ModelVersionIR:
                    ModelVersion = GetModelVersionAsIR(item_);
                    break;
                case EDataItem.UserData72DeviceTypeR:
                case EDataItem.UserData72DeviceTypeIR:
                    DeviceType = GetDeviceTypeAsIR(item_);
                    break;
                case EDataItem.UserData72DeviceSoftwareVersion:
                    SoftwareVersion = item_ as DataItemSoftwareVersionBase;
                    break;
                case EDataItem.FabricationNumberR:
                case EDataItem.FabricationNumberIR:
                    FabricationNumber = GetFabricationNumberAsIR(item_);
                    break;
                case EDataItem.UserData72IdentificationNumber:
                    IdentificationNumber = item_ as DataItemIdentificationNumberBase;
                    break;
                // These ids are accepted but set no property, so they have no effect on
                // ValidState.
                case EDataItem.UserData72DeviceState:
                case EDataItem.UserData72SignatureR:
                case EDataItem.UserData72SignatureIR:
                case EDataItem.UserData72AccessNumberR:
                case EDataItem.UserData72AccessNumberIR:
                    // items without checks up to now
                    break;
            }
        }

        /// <summary>
        /// Returns null when the item is not a DataItemDeviceTypeBase; otherwise builds a new IR
        /// object from its fields and copies the rest of the source into it, so the property holds
        /// an object separate from the item stored in the collection.
        /// </summary>
        private DataItemDeviceTypeBase GetDeviceTypeAsIR(DataItem item_)
        {
            DataItemDeviceTypeBase ret = item_ as DataItemDeviceTypeBase;
            if (ret != null)
            {
                ret = new DataItemDeviceTypeIR(ret.ItemCollection, ret.ItemValue, ret.Valid, ret.Category);
                ret.CopyFrom((DataItemValueBase)item_);
            }
            return ret;
        }

        private DataItemMediumBase GetMediumAsIR(DataItem item_)
        {
            DataItemMediumBase ret = item_ as DataItemMediumBase;
            if (ret != null)
            {
                // The medium is rebuilt from MediumValue rather than ItemValue, unlike the other
                // three converters.
                ret = new DataItemMediumIR(ret.ItemCollection, ret.MediumValue, ret.Valid, ret.Category);
                ret.CopyFrom((DataItemValueBase)item_);
            }
            return ret;
        }

        private DataItemModelVersionBase GetModelVersionAsIR(DataItem item_)
        {
            DataItemModelVersionBase ret = item_ as DataItemModelVersionBase;
            if (ret != null)
            {
                ret = new DataItemModelVersionIR(ret.ItemCollection, ret.ItemValue, ret.Valid, ret.Category);
                ret.CopyFrom((DataItemValueBase)item_);
            }
            return ret;
        }

        private DataItemFabricationNumberBase GetFabricationNumberAsIR(DataItem item_)
        {
            DataItemFabricationNumberBase ret = item_ as DataItemFabricationNumberBase;
            if (ret != null)
            {
                ret = new DataItemFabricationNumberIR(ret.ItemCollection, ret.ItemValue, ret.Valid, ret.Category);
                ret.CopyFrom((DataItemValueBase)item_);
            }
            return ret;
        }

        /// <summary>
        /// A null item throws before anything changes; otherwise the identification properties are
        /// updated before the item reaches the base collection.
        /// </summary>
        public override int Add(DataItem item_)
        {
            int ret = 0;

			if (item_ == null)
			{
				throw new ArgumentNullException("item_");
			}

            // data item is valid by default, but it is added to collection
            // as invalid, so set Undefined to true when data item is invalid
            item_.Undefined |= !item_.Valid;

            InitDeviceItems(item_);

            // if this item contains an parent/aggregate object, set it to null
            item_.Parent = null;
            // Returns whatever the base collection's Add reports.
            ret = base.Add(item_);

            return ret;
        }

        /// <summary>
        /// If ECheckIdentErrors.Ok is returned, complete identification
        /// is available. Does not tell if items may be missing in the collection!
        /// </summary>
        /// <returns></returns>
        public override ECheckIdentErrors ValidState()
        {
            // Starts from the base result and ORs in a flag for each missing identification
            // property; because the two number getters fall back on each other, those two flags
            // appear only when both items are absent.
            ECheckIdentErrors ret = base.ValidState();
            
            if (ManufacturerId == null)
            {
                ret |= ECheckIdentErrors.ManufacturerId;
            }

            if (DeviceType == null)
            {
                ret |= ECheckIdentErrors.DeviceType;
            }

            if (SoftwareVersion == null)
            {
                ret |= ECheckIdentErrors.SoftwareVersion;
            }
            
            if (IdentificationNumber == null)
            {
                ret |= ECheckIdentErrors.IdentificationNumber;
            }

            if (Medium == null)
            {
                ret |= ECheckIdentErrors.Medium;
            }

            if (ModelVersion == null)
            {
                ret |= ECheckIdentErrors.ModelVersion;
            }

            if (FabricationNumber == null)
            {
                ret |= ECheckIdentErrors.FabricationNumber;
            }

            // Valid can only be lowered here, never raised: a set missing only Medium returns
            // Medium plus Valid and stays invalid on later calls, so calling this method changes
            // the set's state.
            if (Valid)
            {
                Valid = (ret == ECheckIdentErrors.Ok);
            }
            if (!Valid)
            {
                ret |= ECheckIdentErrors.Valid;
            }
            return ret;
        }

        /// <summary>
        /// Returns Null for a null argument; otherwise any other result but Ok lists which
        /// properties are missing or differ, with both sets checked.
        /// </summary>
        public ECheckIdentErrors IsSameIdentification(DeviceDataItemsSet other_)
        {
            ECheckIdentErrors ret = ECheckIdentErrors.Ok;

            if (other_ == null)
            {
                return ECheckIdentErrors.Null;
            }

            // Both sets' ValidState results are merged, which also lowers Valid on either set if
            // it is incomplete.
            ret |= ValidState() | other_.ValidState();

            ECheckIdentErrors missing = ECheckIdentErrors.ManufacturerId | ECheckIdentErrors.DeviceType | ECheckIdentErrors.SoftwareVersion | ECheckIdentErrors.IdentificationNumber | ECheckIdentErrors.Medium | ECheckIdentErrors.ModelVersion | ECheckIdentErrors.FabricationNumber;
            // Returns early when either set lacks a property, so the Equals calls below never run
            // on a null left-hand side; a Valid flag alone does not stop the comparison.
            if ((ret & missing) != ECheckIdentErrors.Ok)
            {
                return ret;
            }

            // Each property is compared with Equals and any difference ORs in that property's
            // flag, so two differing fields give two flags in the result.
            if (!ManufacturerId.Equals(other_.ManufacturerId))
            {
                ret |= ECheckIdentErrors.ManufacturerId;
            }
            if (!DeviceType.Equals(other_.DeviceType))
            {
                ret |= ECheckIdentErrors.DeviceType;
            }
            if (!SoftwareVersion.Equals(other_.SoftwareVersion))
            {
                ret |= ECheckIdentErrors.SoftwareVersion;
            }
            if (!IdentificationNumber.Equals(other_.IdentificationNumber))
            {
                ret |= ECheckIdentErrors.IdentificationNumber;
            }
            if (!Medium.Equals(other_.Medium))
            {
                ret |= ECheckIdentErrors.Medium;
            }
            if (!ModelVersion.Equals(other_.ModelVersion))
            {
                ret |= ECheckIdentErrors.ModelVersion;
            }
            if (!FabricationNumber.Equals(other_.FabricationNumber))
            {
                ret |= ECheckIdentErrors.FabricationNumber;
            }

            return ret;
        }

        [Flags]
        public enum ECompFlags
        {
            /// <summary>
            /// Only IgnoreMedium is tested in this file, through a bitwise AND in CompareTo.
            /// </summary>
            None = 1,
            IgnoreMedium = 2,
            IgnoreDeviceType = 4,

            // names the device plugin base (029) uses: the full comparison, and without medium
            ModeA = None,
            Block = None,
            ModeWithoutMedium = IgnoreMedium,
        }
        /// <summary>
        /// Read by CompareTo; CheckForCompatibility sets it only for the length of one comparison.
        /// </summary>
        private ECompFlags _compareFlags = ECompFlags.None;

		/// <summary>
		/// Returns 1 for null and -1 whenever this set's identification is incomplete, before the
		/// other collection's type is looked at.
		/// </summary>
		public override int CompareTo(DataItemCollection coll_)
		{
			if (coll_ == null)
			{
				return 1;
			}
            ECheckIdentErrors state = ValidState();
            if (state != ECheckIdentErrors.Ok)
            {
                return -1;
            }
           
            int ret = 0;
            // Only sets of the exact same runtime type are compared by identification; for any
            // other collection the base ordering applies.
            if (GetType() == coll_.GetType() && coll_ is DeviceDataItemsSet)
            {
                DeviceDataItemsSet other = coll_ as DeviceDataItemsSet;
                // Only manufacturer and, unless skipped, medium decide the order; device type,
                // versions and numbers are not compared here.
                ret = ManufacturerId.CompareTo(other.ManufacturerId);
				bool skipMediumCompare = (_compareFlags & ECompFlags.IgnoreMedium) != 0;
                if (ret != 0)
                {
                    // @remark : Some medium wmbus devices (ECondo) report
                    // QDS instead of LSE as manufacturer. The workaround here
                    // is to ignore the manufacturer QDS/LSE check for display purpose.
                    var manufacturers = new [] { "QDS", "LSE" };

                    var manString = ManufacturerId.Value.ToString();
                    var compareString = other.ManufacturerId != null ? other.ManufacturerId.Value.ToString() : null;
		            if (manufacturers.Any(s_ => s_.Equals(manString)) && manufacturers.Any(s_ => s_.Equals(compareString)))
		            {
		                ret = 0;
		            }
                }

				// Medium is compared only when the manufacturers matched or were treated as
				// matching, so ret from the manufacturer step is otherwise returned as is.
				if (ret == 0 && !skipMediumCompare)
				{
					ret = Medium.CompareTo(other.Medium);
				}
            }
            else
            {
                ret = base.CompareTo(coll_);
            }

            return ret;
		}

        /// <summary>
        /// Compatible means CompareTo gives 0 with the given flags, e.g. passing ModeWithoutMedium
        /// makes two sets with equal manufacturers compatible whatever their media.
        /// </summary>
        public bool CheckForCompatibility(DataItemCollection coll_, ECompFlags flags_)
        {
            _compareFlags = flags_;
            bool ret = (CompareTo(coll_) == 0);
            // Resets the flags so a later direct CompareTo call does the full comparison again.
            _compareFlags = ECompFlags.None;
            return ret;
        }

        /// <summary>
        /// The item that tells which device (model) this is: the model version.
        /// </summary>
        public DataItem GetDeviceData()
        {
            return ModelVersion;
        }

        /// <summary>
        /// Does nothing in this class.
        /// </summary>
        public virtual void AddMissingItems(DeviceDataItemsSet deviceData_)
        {
        }

        /// <summary>
        /// Clears the list and refills it with Month1 to Month14 in that order, fourteen ids; a
        /// null list is left alone.
        /// </summary>
        public virtual void FillStatisticIds(List<EDataItem> statIds_)
        {
            if (statIds_ == null)
            {
                return;
            }
            statIds_.Clear();
            statIds_.Add(EDataItem.Month1);
            statIds_.Add(EDataItem.Month2);
            statIds_.Add(EDataItem.Month3);
            statIds_.Add(EDataItem.Month4);
            statIds_.Add(EDataItem.Month5);
            statIds_.Add(EDataItem.Month6);
            statIds_.Add(EDataItem.Month7);
            statIds_.Add(EDataItem.Month8);
            statIds_.Add(EDataItem.Month9);
            statIds_.Add(EDataItem.Month10);
            statIds_.Add(EDataItem.Month11);
            statIds_.Add(EDataItem.Month12);
            statIds_.Add(EDataItem.Month13);
            statIds_.Add(EDataItem.Month14);
        }

        /// <summary>
        /// The logical device number is ignored here and the plain lookup is used.
        /// </summary>
        public virtual DataItem Find(EDataItem id_, int logicalDevNum_)
        {
            return Find(id_);
        }

        /// <summary>
        /// Returns null when the container is absent or not a DataItemContainerInteger, or when the
        /// found item is not a DataItemValueBase.
        /// </summary>
        public virtual DataItem Find(EDataItem containerId_, EDataItem childId_, int logicalDevNum_)
        {
            DataItemValueBase item = null;
            // A container id that converts to a non-zero number means a lookup inside that
            // container; otherwise the child is looked up directly. Both paths use the virtual
            // logical-device overload.
            if (containerId_.ToInt32(true, 0) != 0)
            {
                var value = Find(containerId_, logicalDevNum_) as DataItemContainerInteger;
                if (value != null)
                {
                    item = value.Find(childId_);
                }
            }
            else
            {
                item = Find(childId_, logicalDevNum_) as DataItemValueBase;
            }
            return item;
        }

        /// <summary>
        /// Converts the item with the TypeConverter that TypeDescriptor finds for it, targeting
        /// ExportString and passing a validation context built on the item; a null item gives null.
        /// </summary>
        public string GetExportString(DataItem dataItem_)
        {
            string ret = null;
            if (dataItem_ != null)
            {
                DataItemValidationContext vc = new DataItemValidationContext(dataItem_);
                TypeConverter conv = TypeDescriptor.GetConverter(dataItem_);
                ret = (string)conv.ConvertTo(vc, null, dataItem_, typeof(ExportString));
            }
            return ret;
        }

        /// <summary>
        /// Takes the identification over from lastIdentData_: each existing item gets the other's
        /// values copied into it in place, and each missing one is filled by adding the other set's
        /// item object through Add.
        /// </summary>
        public void ReplaceIdentificationFrom(DeviceDataItemsSet lastIdentData_)
        {
            if (lastIdentData_ == null)
            {
                throw new ArgumentNullException("lastIdentData_");
            }

            // Both sets are read through IDeviceIdentification, so the interface's members decide
            // which items are copied or added.
            var thisInterface = this as IDeviceIdentification;
            var otherInterface = lastIdentData_ as IDeviceIdentification;

            if (thisInterface.DeviceType != null)
            {
                thisInterface.DeviceType.CopyFrom(otherInterface.DeviceType);
            }
            else
            {
                // Add throws ArgumentNullException when the other set lacks this item too, leaving
                // the properties handled so far already replaced.
                Add(otherInterface.DeviceType);
            }

            // The backing field is tested instead of the property because the getter may return a
            // new item derived from the identification number; copying into that would change
            // nothing stored in this set.
            if (_diFabricationNumber != null)
            {
                thisInterface.FabricationNumber.CopyFrom(otherInterface.FabricationNumber);
            }
            else
            {
                Add(otherInterface.FabricationNumber);
            }

            // Same reasoning as for the fabrication number: only a stored identification number is
            // updated in place, otherwise the other set's item is added.
            if (_identificationNumber != null)
            {
                thisInterface.IdentificationNumber.CopyFrom(otherInterface.IdentificationNumber);
            }
            else
            {
                Add(otherInterface.IdentificationNumber);
            }

            if (thisInterface.ManufacturerId != null)
            {
                thisInterface.ManufacturerId.CopyFrom(otherInterface.ManufacturerId);
            }
            else
            {
                Add(otherInterface.ManufacturerId);
            }

            if (thisInterface.Medium != null)
            {
                thisInterface.Medium.CopyFrom(otherInterface.Medium);
            }
            else
            {
                Add(otherInterface.Medium);
            }

            if (thisInterface.ModelVersion != null)
            {
                thisInterface.ModelVersion.CopyFrom(otherInterface.ModelVersion);
            }
            else
            {
                Add(otherInterface.ModelVersion);
            }

            if (thisInterface.SoftwareVersion != null)
            {
                thisInterface.SoftwareVersion.CopyFrom(otherInterface.SoftwareVersion);
            }
            else
            {
                Add(otherInterface.SoftwareVersion);
            }
        }

        /// <summary>
        /// Turns clone mode on before marking items for write and updating them, all through base
        /// members.
        /// </summary>
        public void SetMultiParamMode()
        {
            SetCloneMode(true);
            MarkItemsForWrite();
            UpdateItems();
        }

        /// <summary>
        /// Turns clone mode off; write flags and the modified state are cleared only when
        /// clearModified_ is true, otherwise pending changes stay marked.
        /// </summary>
        public virtual void SetSingleParamMode(bool clearModified_)
        {
            SetCloneMode(false);

            if (clearModified_)
            {
                ClearItemsWriteFlag();
                ClearModify();
            }
        }
    }
}
