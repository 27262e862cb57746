using System;
using System.Collections.Generic;
using System.Linq;
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Transformers;
using Taldetec.Plugins.Device.Exceptions;
using Taldetec.Api.Exception;
using System.Reflection;
using Taldetec.Plugins.Device.Data;


namespace Taldetec.Plugins.Device.Memory
{
    /// <summary>
    /// Memory image of a device: blocks of raw bytes plus a name-to-address allocation that gives
    /// named values their location and type. The allocation stays null until assigned, and every
    /// named read or write fails softly until then.
    /// </summary>
    public abstract class DeviceMemory
    {
        private MemoryBlockList _blockList = new MemoryBlockList();
        private MemoryBlockMap _blockMap = new MemoryBlockMap();
        private MemoryAllocation _memAlloc = null;

        /// <summary>
        /// Maps supported AlbatrosIds to allocation types; subclasses fill it or override
        /// MemMappings.
        /// </summary>
        private readonly DictMemMapping _memMappings = new DictMemMapping();
        /// <summary>
        /// Keyed by the raw AlbatrosId value, so ids found compatible share one allocation
        /// instance.
        /// </summary>
        private readonly Dictionary<ulong, MemoryAllocation> _memAllocCache = new Dictionary<ulong, MemoryAllocation>();
        private bool _checkAlbatrosIdOem = false;
        private bool _checkAlbatrosIdVariant = false;
        /// <summary>
        /// Only the version is checked by default; OEM and variant are ignored unless a subclass
        /// enables them.
        /// </summary>
        private bool _checkAlbatrosIdOvVersionVersion = true;
        private NameMapperBase _nameMapper = null;

        protected DeviceMemory()
        {
        }

        private const string cs_b = "b";
        private const string cs_w = "w";
        private const string cs_x = "x";
        private const string cs_ui4 = "ui4";
        private const string cs_si4 = "si4";
        private const string cs_ud4 = "ud4";
        private const string cs_ui8 = "ui8";
        private const string cs_si8 = "si8";
        private const string cs_ud8 = "ud8";
        private const string cs_ui16 = "ui16";
        private const string cs_si16 = "si16";
        private const string cs_ud16 = "ud16";
        private const string cs_ui24 = "ui24";
        private const string cs_si24 = "si24";
        private const string cs_ud24 = "ud24";
        private const string cs_ui32 = "ui32";
        private const string cs_si32 = "si32";
        private const string cs_ud32 = "ud32";
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (DeviceMemory));

        public abstract UInt32 MaxStatisticsValue { get; // used by statistics to replace the maximum value with something where f.e. the overflow count is added
        }

        /** The memory allocation.
         * Note:
         * DO NOT create a memory allocation instance, cache this instance and share it with all who need it.
         * Use CreateMemoryAllocation() instead: it looks at the cache and returns a cached one, or creates one (AND adds it to the cache).
         * Setting an allocation that has no entries yet initializes it.
          */ 
        public virtual MemoryAllocation MemoryAllocation 
        { 
            get
            {
                return _memAlloc;
            }
            set
            {
                _memAlloc = value;
                // Only an empty allocation is initialized, so a shared cached instance that is
                // already filled is not rebuilt each time it is assigned.
                if ((_memAlloc != null) && (_memAlloc.Count == 0))
                {
                    _memAlloc.Init(); // add all known mem aloc descriptions of this device to the lookup list
                }
            }
        }

        public MemoryBlockMap BlockMap 
        { 
            get { return _blockMap; }
        }

        protected virtual DictMemMapping MemMappings 
        {
            get { return _memMappings; }
        }

        public virtual bool CheckAlbatrosIdOem
        {
            get { return _checkAlbatrosIdOem; }
            protected set { _checkAlbatrosIdOem = value; }
        }

        public virtual bool CheckAlbatrosIdVariant
        {
            get { return _checkAlbatrosIdVariant; }
            protected set { _checkAlbatrosIdVariant = value; }
        }

        public virtual bool CheckAlbatrosIdOvVersionVersion
        {
            get { return _checkAlbatrosIdOvVersionVersion; }
            protected set { _checkAlbatrosIdOvVersionVersion = value; }
        }

        public NameMapperBase NameMapper
        {
            get { 
                if (_nameMapper == null)
                {
                    _nameMapper = new NameMapperBase(this);
                }
                return _nameMapper; 
            }
            set { _nameMapper = value; }
        }

        public void Clear()
        {
            _blockList.Clear();
            _blockMap.Clear();
        }

        public MemoryAllocatorDescription GetAllocatorDescription(string valName_)
        {
            if (_memAlloc == null)
            {
                return null;
            }

            valName_ = valName_ ?? string.Empty;
            MemoryAllocatorDescription desc = _memAlloc.Get(valName_);
            return desc;
        }

        /// <summary>
        /// Returns 0 for unknown names and for everything except overflow counters; 0 is passed on
        /// as the maximum when creating the value.
        /// </summary>
        protected virtual UInt32 GetMaxValue(string varName_)
        {
            if (this.MemoryAllocation == null)
            {
                return 0;
            }

            MemoryAllocatorDescription ad = this.MemoryAllocation.Get(varName_);
            if (ad == null)
            {
                return 0;
            }

            UInt32 maxValue = 0;
            // stats hack:
            MbusConst.EOBJECT_ID mbusObjId;
            if (ad.DataFieldId.GetEnumValue(out mbusObjId) && (mbusObjId == MbusConst.EOBJECT_ID.OVERFLOW))
            {
                // Overflow counters default to MaxStatisticsValue; the field type's own maximum
                // replaces it when it fits into a UInt32.
                maxValue = this.MaxStatisticsValue;
                object maxVal = DataFieldTypeHelper.GetMaxValue(ad.DataFieldType);
                if (maxVal != null)
                {
                    try
                    {
                        // as long as the statistics isn't bigger then number of bits used in the mem map + all bits (65535) + some space
                        // reading with MbusStreamReader.NumberOf would throw an OverflowException here if the bits have exceeded the
                        // .net stuff like __Byte, __UInt16, __UInt32, aso
                        maxVal.ToUInt32(out maxValue);
                    }
                    catch (OverflowException)
                    {
                        // If the type's maximum does not fit into 32 bits, the statistics maximum
                        // stays in force.
                        maxValue = this.MaxStatisticsValue;
                    }
                }
            }

            return maxValue;
        }

        /// <summary>
        /// Permits to create the correct memory allocation from an Albatros Id for the passed device profile.
        /// ATTENTION: Normally devices with the same memory layout uses ONE memory allocation instance. I.e. all EVB types are using 
        /// the same mem alloc type, i.e. EVB10, EVB20, EVB30. That is why they also are all in a dict which maps all to a singl instance.
        /// What happens is that device with different albatros ids (i.e. originally models, whisch now have no order and do not exist anymore)
        /// use different functionalities, what forces different allocations; the instance for the new device will be added to the allocation dict...
        /// nothing we do or store in actions should break things because we are store our states + status in instances not in the allocation instance.
        /// BUT there is a consequence by using always the same mem alloc instances: IT WILL NOT READ FUNCTIONALTIES WHICH I SUPPORTED BY THE ACTUAL 
        /// DEVICE IF THE DEVICE HAS A NEW AL_ID.OV_ID.VERSION (which it should...) OR IF THE MEM ALLOC OBJ ALREADY IS IN THE CACHE OF MEM ALLOC OBJ.
        /// This is a real problem like for a EVB20 V4 and a EVB20 V5, but an up coming EVB with a new OV_ID.VERSION are newly created and added
        /// to the cache but the old ones can't determine new functionalities by using the new description.
        ///  
        /// SOLUTION: add checking for VERSION while checking in the cache (which has not been because of performance reasons). 
        ///  
        /// </summary>
        /// <param name="albatrosId_">actual device profile</param>
        /// <returns></returns>
        public MemoryAllocation CreateMemoryAllocation(AlbatrosId albatrosId_)
        {
            if (albatrosId_ == null)
            {
                // A null id gives null, but an id that is not supported throws, so callers can
                // tell wrong input from an unknown device.
                return null; // Passed wrong parameter objects is an application error: no need for efficient code... which also gets pretty ugly then...
            }

            AlbatrosId compatbleId;
            Type compatbleMemType = this.IsSupportedDevice(albatrosId_, out compatbleId);
            if (compatbleMemType == null)
            {
                // ATTENTION, IMPORTANT: when device shall support new products/albatros ids or certain transformers or functionality don't forget to add the profile here to the list of compatible profiles!
                throw new NotSupportedDeviceException();
            }

            MemoryAllocation cachedInst = null; // assume no cached instance is available to be returned
            MemoryAllocation newInst;
            // An exact hit on the compatible id comes first; the linear scan below only runs on a
            // miss.
            if (_memAllocCache.TryGetValue(compatbleId.Value, out newInst) && (newInst != null))
            {
                cachedInst = newInst;
            }
            else
            {
                AlbatrosId tmpId = compatbleId.Clone();
                foreach (var kvp in _memAllocCache)
                {
                    if (kvp.Value == null) { continue; }
                    tmpId.Value = kvp.Key;
                    // The scan ignores OEM and variant but keeps the version check, so an id with
                    // another version gets its own instance.
                    if (compatbleId.IsCompatible(tmpId, false, true, true))
                    { // ATTENTION: The version check (loweset OV_ID) is only done when the a device profile is searched in general. Not for single value reads, where only the needed subset has to be present...
                        cachedInst = kvp.Value;
                        if (!_memAllocCache.ContainsKey(compatbleId.Value)) // if the AlbatrosID with OM and ver is not already in the cache
                        {
                            // The compatible id is added as an alias to the instance found, so the
                            // next lookup for it is direct.
                            _memAllocCache.Add(compatbleId.Value, cachedInst); // add it so the next request is faster
                        }
                        break;
                    }
                }

                if (cachedInst == null)
                {
                    // IMPORTANT: Avoid using one mem alloc instance for different memory profiles - also no reason to use the same reference... this is NO singleton because of the many memory allocation instances for the active devices...
                    // NOTE: This could be done by using a view mem alloc factory for the instance creation which returns a new mem alloc instanc od a the same one, but it doesn't gain much
                    cachedInst = Activator.CreateInstance(compatbleMemType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null) as MemoryAllocation;
                    if (cachedInst != null)
                    {
                        _memAllocCache.Add(compatbleId.Value, cachedInst);
                    }
                }
            }

            return cachedInst;
        }

        /// <summary>
        /// Passing the device profile+config to create the correct memory allocation
        /// </summary>
        /// <param name="config_">device profile</param>
        /// <returns></returns>
        public MemoryAllocation CreateMemoryAllocation(DeviceConfigurationBase config_)
        {
            if (config_ == null)
            {
                return null; // Passed wrong parameter objects is an application error: no need for efficient code... which also gets pretty ugly then...
            }

            // The configuration has to build its AlbatrosId before it can be looked up.
            config_.PrepareAlbatrosId();
            return CreateMemoryAllocation(config_.AlbatrosId);
        }

        public bool IsSupportedDevice(AlbatrosId albatrosId_)
        {
            AlbatrosId compatbleId;
            Type compatbleMemType = this.IsSupportedDevice(albatrosId_, out compatbleId);
            if (compatbleMemType != null)
            {
                return true;
            }

            return false;
        }

        public Type IsSupportedDevice(AlbatrosId albatrosIdIn_, out AlbatrosId albatrosIdOut_)
        {
            return IsSupportedDevice(albatrosIdIn_, MemMappings, out albatrosIdOut_, CheckAlbatrosIdOvVersionVersion, CheckAlbatrosIdOem, CheckAlbatrosIdVariant);
        }

        /// <summary>
        /// An exact match wins. Otherwise the keys are tried in descending order, so the first
        /// compatible and highest id is chosen. Each check flag switched off becomes an ignore flag
        /// in IsCompatible.
        /// </summary>
        public static Type IsSupportedDevice(AlbatrosId albatrosIdIn_, DictMemMapping memMappings_, out AlbatrosId albatrosIdOut_, 
            bool checkOvVersionVersion_, bool checkOem_, bool checkVariant_)
        {
            albatrosIdOut_ = null;
            if ((albatrosIdIn_ == null) || !albatrosIdIn_.IsSupported)
            {
                return null;
            }
            if ((memMappings_ == null) || (memMappings_.Count == 0))
            {
                return null;
            }

            Type compatbleMemType = null;
            KeyValuePair<AlbatrosId, Type> foundKvp;
            bool found = memMappings_.Find(albatrosIdIn_, out foundKvp);
            if (found)
            {
                albatrosIdOut_ = foundKvp.Key;
                compatbleMemType = foundKvp.Value;
                return compatbleMemType;
            }

            foreach (AlbatrosId memId in memMappings_.KeysOrderedDesc)
            {
                Type memType = memMappings_[memId];
                if (memType == null)
                {
                    continue;
                }

                if (memId.IsCompatible(albatrosIdIn_, !checkOvVersionVersion_, !checkOem_, !checkVariant_))
                {
                    albatrosIdOut_ = memId;
                    compatbleMemType = memType;
                    break;
                }
            }

            return compatbleMemType;
        }

        private bool ContainsInternal(string valName_)
        {
            if (_memAlloc == null) { return false; }
            valName_ = valName_ ?? string.Empty;
            bool exists = _memAlloc.Exists(valName_);
            return exists;
        }

        public virtual bool Contains(string valName_, out string foundName_)
        {
            foundName_ = GetExistingValueName(valName_);
            if (foundName_ == null) { return false; }
            return true;
        }

        public virtual bool Contains(string valName_)
        {
            string foundName;
            return Contains(valName_, out foundName);
        }


        public virtual List<string> GetAliasesForValueName(string valName_)
        {
            return null;
        }

        /// <summary>
        /// Resolution order: the exact name, the aliases, then the same base name with the other
        /// width prefixes, then the bare R_ name, and last the aliases resolved without aliases.
        /// Returns null when nothing matches or the name is blank.
        /// </summary>
        public virtual string GetExistingValueName(string valName_, bool withAliasNames_ = true)
        {
            if (string.IsNullOrWhiteSpace(valName_)) return null;
            valName_ = valName_.Trim();

            if (ContainsInternal(valName_))
            {
                return valName_;
            }

            //--- remove prefix (eg. R_) from val name ---
            string pfx;
            string varBaseName = GetBaseValuename(valName_, out pfx);

            //--- try to get all existing aliases ---
            List<string> aliases = GetAliasesForValueName(varBaseName);
            // An empty alias list is treated the same as none.
            if ((aliases != null) && (aliases.Count <= 0)) { aliases = null; }

            //--- to check only the names of the aliases passed as input ----
            if (aliases != null)
            {
                // The input name was already tried above; this also changes the list the override
                // returned.
                aliases.Remove(valName_);
                foreach (string alias in aliases)
                {
                    if (ContainsInternal(alias))
                    {
                        return alias;
                    }
                }
            }
           
            //--- try to get any aliases from name structure
            if (pfx.StartsWith("R_", StringComparison.OrdinalIgnoreCase))
            {
                pfx = pfx.Substring(2);
            }
            string composeName = null;
            switch (pfx)
            {
                // A byte name b may be stored as any 8-bit typed name, and the other way around; w
                // maps to 16 bits and x to 32 or 24 bits.
                case DeviceMemory.cs_b:
                    composeName = GetExistingValueName(cs_ui8, varBaseName);
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_si8, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_ud8, varBaseName);
                    }
                    break;
                case DeviceMemory.cs_w:
                    composeName = GetExistingValueName(cs_ui16, varBaseName);
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_si16, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_ud16, varBaseName);
                    }
                    break;
                case DeviceMemory.cs_x:
                    composeName = GetExistingValueName(cs_ui32, varBaseName);
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_si32, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_ud32, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_ui24, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_si24, varBaseName);
                    }
                    if (composeName == null)
                    {
                        composeName = GetExistingValueName(cs_ud24, varBaseName);
                    }
                    break;
                case DeviceMemory.cs_ui8:
                case DeviceMemory.cs_si8:
                case DeviceMemory.cs_ud8:
                    composeName = GetExistingValueName(cs_b, varBaseName);
                    break;
                case DeviceMemory.cs_ui16:
                case DeviceMemory.cs_si16:
                case DeviceMemory.cs_ud16:
                    composeName = GetExistingValueName(cs_w, varBaseName);
                    break;
                case DeviceMemory.cs_ui24:
                case DeviceMemory.cs_si24:
                case DeviceMemory.cs_ud24:
                case DeviceMemory.cs_ui32:
                case DeviceMemory.cs_si32:
                case DeviceMemory.cs_ud32:
                    composeName = GetExistingValueName(cs_x, varBaseName);
                    break;
            }

            //--- probe empty prefix
            if (composeName == null)
            {
                composeName = GetExistingValueName(string.Empty, varBaseName);
            }

            if ((composeName == null) && (aliases != null))
            {
                foreach (string alias in aliases)
                {
                    // withAliasNames_ false does not block recursion here; nothing stops cyclic
                    // aliases except the nested lookups failing to match.
                    composeName = GetExistingValueName(alias, false);
                    if (composeName != null)
                    {
                        break;
                    }
                }
            }

            return composeName;
        }

        /// <summary>
        /// Merges the given prefix and basename.
        /// </summary>
        /// <param name="varPrefix_"></param>
        /// <param name="varBasename_"></param>
        /// <returns></returns>
        private string GetExistingValueName(string varPrefix_, string varBasename_)
        {
            // Composed names always carry R_, e.g. prefix ui16 and base Temp give R_ui16Temp.
            string name = string.Format("R_{0}{1}", varPrefix_, varBasename_);
            if (ContainsInternal(name))
            {
                return name;
            }
            return null;
        }

        /// <summary>
        /// Splits off R_ and then one width prefix. An uppercase B, W or X is not split. For
        /// example R_wFoo gives base Foo and prefix R_w. Returns null for blank input.
        /// </summary>
        private string GetBaseValuename(string valName_, out string valPrefix_)
        {
            valPrefix_ = string.Empty;
            if (string.IsNullOrWhiteSpace(valName_)) { return null; }
            string valBaseName = valName_;
            if (valBaseName.StartsWith("R_", StringComparison.OrdinalIgnoreCase))
            {
                valPrefix_ = "R_";
                valBaseName = valBaseName.Substring(2);
            }

            //--- separate all into base name (b, w,x) [and eventually pfx) ---
            if (   (valBaseName.StartsWith("b", StringComparison.Ordinal)) || (valBaseName.StartsWith("w", StringComparison.Ordinal))
                || (valBaseName.StartsWith("x", StringComparison.Ordinal)))
            {
                valPrefix_ += valBaseName.Substring(0, 1);
                valBaseName = valBaseName.Substring(1);
            }
            else if (   (valBaseName.StartsWith(cs_si4, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ui4, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ud4, StringComparison.Ordinal))
                     || (valBaseName.StartsWith(cs_si8, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ui8, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ud8, StringComparison.Ordinal)))
            {
                valPrefix_ += valBaseName.Substring(0, 3);
                valBaseName = valBaseName.Substring(3);
            }
            else if ((valBaseName.StartsWith(cs_si16, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ui16, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ud16, StringComparison.Ordinal))
                     || (valBaseName.StartsWith(cs_si24, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ui24, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ud24, StringComparison.Ordinal))
                     || (valBaseName.StartsWith(cs_si32, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ui32, StringComparison.Ordinal)) || (valBaseName.StartsWith(cs_ud32, StringComparison.Ordinal)))
            {
                valPrefix_ += valBaseName.Substring(0, 4);
                valBaseName = valBaseName.Substring(4);
            }
            return valBaseName;
        }

        public MbusValue Read(string valName_)
        {
            if (_memAlloc == null) { return null; }
            valName_ = valName_ ?? string.Empty;
            if (!_memAlloc.Exists(valName_)) { return null; }

            MemoryAllocatorDescription desc = _memAlloc.Get(valName_);
            if (desc == null) { return null; }

            MbusValue readValue = null;
            byte[] readBytes = Read(desc.StartAddress, desc.Length);
            if (readBytes != null)
            {
                MbusStreamReader reader = new MbusStreamReader(readBytes, desc.Length);
                MbusRawDataR dataR = new MbusRawDataR(desc.DataFieldType);
                // Variable-length fields take their size from the description rather than from the
                // field type.
                if (desc.DataFieldType == EDataFieldType.VariableLength)
                {
                    dataR.InputDataSize = desc.Length;
                }
                dataR.Parse(reader);

                MbusValueCreator creator = new MbusValueCreator();
                var maxValue = GetMaxValue(valName_);
                readValue = creator.CreateRamValue(desc.DataFieldId, dataR, desc.Length, maxValue);
                if ((readValue != null) && (readValue.Id == MbusConst.EOBJECT_ID.ADDRESS) && readValue.Valid)
                {
                    // An address that starts with 0xFF 0xFF is marked undefined instead of being
                    // read as a number.
                    if ((readBytes.Length >= 2) && (readBytes[0] == 0xff) && (readBytes[1] == 0xff))
                    {
                        // tmp fix hack for TwoMeg memory-map mapping, since it doesn't currently have a memory layout for identifying undefined address.
                        readValue.Undefined = true;
                    }
                }

                if ((readValue != null) && !readValue.Valid)
                {
                    _log.InfoFormat("Invalid value for parameter '{0}', {1}, {2}", valName_, readValue.Name, dataR);
                }
            }
            return readValue;
        }

        /// <summary>
        /// useValueType_ set with a BCD value encodes the value as ReadoutDate regardless of the
        /// described field type.
        /// </summary>
        public bool Write(string valName_, MbusValue value_, bool useValueType_ = false)
        {
            if (_memAlloc == null) { return false; }
            valName_ = valName_ ?? string.Empty;
            MemoryAllocatorDescription desc = _memAlloc.Get(valName_);
            if (desc == null) { return false; }

            EDataFieldType dataFieldType = desc.DataFieldType;
            if (useValueType_)
            {
                MbusValue.EValueType valueType = value_.ValueType;
                if (valueType == MbusValue.EValueType.BCD)
                {
                    dataFieldType = EDataFieldType.ReadoutDate;
                }
            }
            MbusRawDataW rawDataW = new MbusRawDataW(dataFieldType, value_.ValueType);
            rawDataW.Value = value_.DataValue;
            rawDataW.DataToRaw();

            return Write(rawDataW.RawData, desc.StartAddress, desc.Length);
        }

        private byte[] Read(int readAddress_, byte readLength_)
        {
            byte[] data = null;
            if ((_blockMap != null) && (_blockMap.Count > 0))
            {
                data = _blockMap.Read(readAddress_, readLength_);
            }
            return data;
        }

        /// <summary>
        /// The encoded bytes must match the described length exactly, and an address that no block
        /// covers throws.
        /// </summary>
        private bool Write(byte[] buffer_, int writeAddress_, byte variableLen_)
        {
            if (buffer_ == null)
            {
                throw new ArgumentNullException("buffer_");
            }

            if (buffer_.Length != variableLen_)
            {
                throw new TaldetecNotAppropriateBufferLengthException(buffer_.Length, variableLen_);
            }

            bool setBlockSucceeded = _blockMap.SetBlock(buffer_, writeAddress_);
            if (!setBlockSucceeded)
            {
                throw new OutOfMemoryException(string.Format("Device memory address 0x{0:X} was not found", writeAddress_));
            }

            return true;
        }

        /// <summary>
        /// Both collections ignore a block they already hold, so adding the same block again is
        /// harmless.
        /// </summary>
        public void Add(MemoryBlock memBlock_)
        {
            if (memBlock_ == null) { return; }
            if (!_blockList.Contains(memBlock_))
            {
                _blockList.Add(memBlock_);
            }
            if (!_blockMap.ContainsValue(memBlock_))
            {
                _blockMap.Add(memBlock_);
            }
        }

        /// <summary>
        /// The caller's list is reused and cleared, or created when null.
        /// </summary>
        public void GetModified(ref List<MemoryBlock> list_)
        {

            if (list_ == null)
            {
                list_ = new List<MemoryBlock>();
            }
            else
            {
                list_.Clear();
            }

            list_.AddRange(_blockList.GetModified());
        }

        public void ClearModified()
        {
            _blockList.ClearModified();
        }
    }


    public abstract class DeviceMemoryS<TDevMemory> : DeviceMemory 
        where TDevMemory : DeviceMemory
    {
        /// <summary>
        /// Creates a new instance of the memory type, also through a non-public constructor.
        /// </summary>
        /// <returns></returns>
        public static TDevMemory GetInst()
        {
            TDevMemory newInst = Activator.CreateInstance(typeof(TDevMemory), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null) as TDevMemory; // call private constructor
            return newInst;
        }

        protected DeviceMemoryS()
            : base()
        {
        }
    }
}
