namespace Taldetec.Plugins.Device.Data
{
  using System;
  using System.Collections.Generic;
  using Taldetec.Api.Data;
  using Taldetec.Api.Extensions;
  using Taldetec.Api.Logging;
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Mbus.ValuesDateTime;
  using Taldetec.Api.Mbus.ValuesRam;
  using Taldetec.Plugins.Device.Memory;
  using EOBJECT_ID = Taldetec.Api.Mbus.MbusConst.EOBJECT_ID;

  /// <summary>
  /// Die Basisklasse für > DataStorageHeat < und > DataStorageWater <
  /// </summary>
  public abstract class DataStorage
  {
    private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataStorage));

    private readonly MbusValuesList _valuesList = new MbusValuesList();

    /// <summary>
    /// monthly factor of the radio mode
    /// </summary>
    public const int RadioModeMonthlyFactor = 12;

    /// <summary>
    /// Summer/winter analysis
    /// </summary>
    public const string CsSummerWinterAnalyse = "R_wSummerWinterAnalyse";

    /// <summary>
    /// Device configuration word
    /// </summary>
    public const string CsDeviceConfiguration = "R_wDeviceConfiguration";

    /// <summary>
    /// Solar ratio (heat)
    /// </summary>
    public const string CsSolRatioHeat = "R_ud8SolRatio";

    /// <summary>
    /// Ratio of pulse input 1 (heat)
    /// </summary>
    public const string CsRatioImp1Heat = "R_xRatioImp1";

    /// <summary>
    /// Ratio of pulse input 2 (heat)
    /// </summary>
    public const string CsRatioImp2Heat = "R_xRatioImp2";

    /// <summary>
    /// Volume unit of pulse input 1 (heat)
    /// </summary>
    public const string CsVolUnit1Heat = "R_ui8VolUnit1";

    /// <summary>
    /// Volume unit of pulse input 2 (heat)
    /// </summary>
    public const string CsVolUnit2Heat = "R_ui8VolUnit2";

    /// <summary>
    /// Current value of pulse input 1 (heat)
    /// </summary>
    public const string CsCurValImp1Heat = "R_ud32CurrentValueImp1";

    /// <summary>
    /// Current value of pulse input 2 (heat)
    /// </summary>
    public const string CsCurValImp2Heat = "R_ud32CurrentValueImp2";

    /// <summary>
    /// Display level mask
    /// </summary>
    public const string CsDispLevelMask = "R_ui16DispLevelMaskPara";

    /// <summary>
    /// K value
    /// </summary>
    public const string CsKValue = "R_wKValue";

    /// <summary>
    /// Bewertungsfaktor KQ heat/Cooling (Multifaktor 16 Bit) ggf. 16 x 16 Bit V1.8
    /// </summary>
    protected const string CsBcdBewertFKQ = "R_wBCDBewertungsfaktorKQ";

    /// <summary>
    /// Bewertungsfaktor KC (Potenzfaktor) heat/Cooling  (Multifaktor 16 bit) ggf. 16 x 16 Bit
    /// </summary>
    protected const string CsBcdBewertFKC = "R_wBCDBewertungsfaktorKC";

    /// <summary>
    /// Bewertungsfaktor KCHF (Potenzfaktor) heating (Multifaktor 16 bit) 16 x 16 Bit
    /// </summary>
    protected const string CsBcdBewertFKCHF = "R_wBCDBewertungsfaktorKCHF";

    /// <summary>
    /// Bewertungsfaktor KCHF (Potenzfaktor) heating (Multifaktor 16 bit) 16 x 16 Bit
    /// </summary>
    protected const string CsBewertFKCHF = "R_wBewertungsfaktorKCHF";

    /// <summary>
    /// Bewertungsfaktor KC/KCHF (Potenzfaktor) heating (Divident)
    /// </summary>
    protected const string CsBewertFKcDivKCHF = "R_wBewertungsfaktorKCdivKCHF";

    /// <summary>
    /// all values set by value identifier
    /// </summary>
    public List<MbusValue> Items
    {
      get { return new List<MbusValue>(_valuesList.Items); }
    }

    /// <summary>
    /// access to the <see cref="DevMemory">Device Memory</see>
    /// </summary>
    public DeviceMemory DevMemory { get; private set; }

    /// <summary>
    /// ref to <see cref="MbusValuesMap">allocated MBusValues</see>
    /// </summary>
    public MbusValuesMap ValuesMap { get; private set; }

    /// <summary>
    /// ref to <see cref="Taldetec.Plugins.Device.Memory.NameMapperBase">naming mapper</see>
    /// </summary>
    public NameMapperBase NameMapper
    {
      get
      {
        if (DevMemory == null)
        {
          return null;
        }
        return DevMemory.NameMapper;
      }
    }

    /// <summary>
    /// Liste aller Werte in der der Wert bei einer <see cref="MbusValue.MemoryWrittenEvent">Memory Write Operation</see>
    /// aktualisiert/angelegt wird.
    /// </summary>
    public List<MbusValue> MonitorList { get; set; }

    /// <summary>
    /// if <c>true</c> there are C-Mode counters
    /// </summary>
    protected bool IsOmsDev
    {
      get
      {
        bool isOmsDev = false;
        // A device counts as OMS only when the name mapper supplies a C-Mode DOWWOWB name. This
        // accessor dereferences NameMapper without a null check, so it needs device memory to be
        // set.
        string valName = NameMapper.DOWWOWB(true, false);
        if (!string.IsNullOrEmpty(valName))
        {
          isOmsDev = true;
        }

        return isOmsDev;
      }
    }

    private bool IsCModeSet
    {
      get
      {
        // Both conditions are required because IsCMode can only be true for OMS devices, and
        // callers use this flag to pick the C-Mode name over the S/T name.
        bool isCModeSet = (IsOmsDev && IsCMode);

        return isCModeSet;
      }
    }

    /// <summary>
    /// if <c>true</c> radio is in C-Mode
    /// </summary>
    public bool IsCMode
    {
      get
      {
        if (!_isCModeInitialized)
        {
          // The flag is filled lazily on first access by reading the radio configuration, and that
          // read sets _isCModeInitialized through UpdateCModeFlag. If no valid configuration can
          // be read, the flag stays uninitialized and the read is tried again on the next access.
          GetRfConfigInternal();
        }

        return _isCMode;
      }

      set
      {
        if (_isCMode == value)
        {
          return;
        }

        // C-Mode can only be switched on for OMS devices; a request to enable it on any other
        // device is ignored and leaves the flag untouched.
        if (value && !IsOmsDev)
        {
          return;
        }

        _isCMode = value;
        _isCModeInitialized = true;
      }
    }

    private bool _isCMode;
    private bool _isCModeInitialized;

    /// <summary>
    /// a bit like a constructor: derived classes "pass" the contructor arguments to the database
    /// </summary>
    /// <param name="devMem_">The device memory</param>
    /// <param name="valuesMap_">The values map</param>
    protected DataStorage(DeviceMemory devMem_, MbusValuesMap valuesMap_)
    {
      _isCModeInitialized = false;
      DevMemory = devMem_;
      ValuesMap = valuesMap_;
    }

    /// <summary>
    /// will correspondent to device type.
    /// </summary>
    /// <param name="memoryAllocation_">The memory allocation</param>
    public virtual void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
    {
      if (DevMemory != null)
      {
        DevMemory.MemoryAllocation = memoryAllocation_;
      }
    }

    /// <summary>
    /// Checks if the <see cref="ValuesMap">value map list</see> contains given <see cref="EOBJECT_ID">value id</see>.
    /// </summary>
    /// <param name="valueId_">The value identifier.</param>
    /// <returns><c>true</c> if value id exists in value map list, <c>false</c> otherwise</returns>
    protected virtual bool ExistsValue(EOBJECT_ID valueId_)
    {
      bool valueExists_ = false;

      // search 'valueId_' in the ValuesMap-list
      if (ValuesMap != null && ValuesMap.ContainsKey(valueId_))
      {
        valueExists_ = true;
      }

      return valueExists_;
    }

    /// <summary>
    /// Retrieve a value by its <see cref="EOBJECT_ID">value id</see> from <see cref="ValuesMap">value map list</see>
    /// </summary>
    /// <param name="valueId_">The value identifier</param>
    /// <param name="logNotExistent_">if set to <c>true</c> [log not existent]</param>
    /// <returns>
    /// <c>null</c> if value w/ given id could not be found,
    /// the <see cref="MbusValue">value</see> otherwise
    /// </returns>
    protected MbusValue GetValue(EOBJECT_ID valueId_, bool logNotExistent_ = true)
    {
      MbusValue value_;
      if (TryGetValue(valueId_, out value_))
      {
        return value_;
      }

      if (logNotExistent_)
      {
        Type valueIdType = typeof (EOBJECT_ID);
        // The name is only added to the warning when the id belongs to a defined enum member.
        string name = valueIdType.GetEnumName(valueId_);
        if (!string.IsNullOrEmpty(name))
        {
          _log.WarnFormat("Value with Id=0x{0:X} ({1}) is not in MemoryAllocation", valueId_, name);
        }
        else
        {
          _log.WarnFormat("Value with Id=0x{0:X} is not in MemoryAllocation", valueId_);
        }
      }

      return null;
    }

    /// <summary>
    /// Try to retrieve a value from <see cref="ValuesMap">value map list</see>.
    /// </summary>
    /// <param name="valueId_">The value identifier.</param>
    /// <param name="value_">The value - may be <c>null</c> or not valid!</param>
    /// <returns><c>true</c> if the value with given id could be retrieved from value map list, <c>false</c> otherwise</returns>
    protected virtual bool TryGetValue(EOBJECT_ID valueId_, out MbusValue value_)
    {
      bool ret = false;
      value_ = null;
      // An empty map is reported as not found without calling the lookup.
      if (ValuesMap != null && ValuesMap.Count > 0)
      {
        ret = ValuesMap.TryGetValue(valueId_, out value_);
      }

      return ret;
    }

    /// <summary> 
    /// Checks if the value name is known.
    /// </summary>
    /// <param name="valName_">Name of the value to search for.</param>
    /// <param name="foundName_">The name of the value in the memory allocation list</param>
    /// <returns><c>true</c> if the value could be found, <c>false</c> otherwise</returns>
    protected virtual bool ExistsValue(string valName_, out string foundName_)
    {
      bool valueExists_ = false;
      foundName_ = null;

      // search 'valName_' in the MemoryAllocation-list if no variable specified look for the variable name
      if (DevMemory != null)
      {
        valueExists_ = DevMemory.Contains(valName_, out foundName_);
      }

      return valueExists_;
    }

    /// <summary>
    /// Checks if the value name is known.
    /// </summary>
    /// <param name="valName_">Name of the value to search for.</param>
    /// <returns><c>true</c> if the value name could be found, <c>false otherwise</c></returns>
    protected virtual bool ExistsValue(string valName_)
    {
      string foundName_;
      return ExistsValue(valName_, out foundName_);
    }

    /// <summary>
    /// Lese einen Wert von Display.
    /// </summary>
    /// <param name="valName_">The value name.</param>
    /// <returns><c>null</c>: no such variable specified
    /// else <see cref="MbusValue"/>
    /// </returns>
    public virtual MbusValue GetValue(string valName_)
    {
      if (string.IsNullOrWhiteSpace(valName_))
      {
        return null;
      }
      valName_ = valName_.Trim();

      MbusValue value_;
      if (!TryGetValue(valName_, out value_))
      {
        _log.WarnFormat("'{0}' is not in MemoryAllocation", valName_);
      }

      return value_;
    }

    /// <summary>
    /// Das Datum des Geräts.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetDeviceDate()
    {
      MbusValue value_ = null;
      if (ExistsValue(EOBJECT_ID.DeviceDateTime))
      {
        value_ = GetValue(EOBJECT_ID.DeviceDateTime);
        if (value_ != null && !value_.Valid)
        {
          value_ = null;
        }
      }

      if (value_ == null)
      {
        if (CheckDevMemory())
        {
          // When the date from the value map is missing or invalid, the clock with seconds is
          // tried first, then the clock without seconds. The second value is returned even if it
          // is invalid.
          string valName_ = NameMapper.ClockWithSecs(false);
          string valName2_ = NameMapper.ClockWithoutSecs(false);
          if (valName_ != null)
          {
            // check mandatory values
            if (ExistsValue(valName_))
            {
              value_ = GetValue(valName_);
              if (value_ != null && !value_.Valid)
              {
                value_ = null;
              }
            }
          }
          if (value_ == null)
          {
            if (valName2_ != null)
            {
              // check non-mandatory values
              if (ExistsValue(valName2_))
              {
                value_ = GetValue(valName2_);
              }
            }
          }

          if (value_ == null)
          {
            _log.WarnFormat("Value with Id=0x{0:X}={1} and names' {2}', '{3}' is not in MemoryAllocation",
              EOBJECT_ID.DeviceDateTime,
              EOBJECT_ID.DeviceDateTime.GetName(),
              valName_ ?? string.Empty,
              valName2_ ?? string.Empty);
          }
        }
      }

      return value_;
    }

    /// <summary>
    /// physical medium
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetMedium()
    {
      string valName_ = null;
      if (CheckDevMemory(false))
      {
        valName_ = NameMapper.Medium(false);
      }

      MbusValue value_;
      if (valName_ != null)
      {
        value_ = GetValue(valName_);
      }
      else
      {
        value_ = GetValue(EOBJECT_ID.Medium);
      }

      return value_;
    }

    /// <summary>
    /// Batteriekapazität maximale Betriebsstunden zurück
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetMaxOperatingHours()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.MaxOperatingHours();

      return GetValue(valName_);
    }

    /// <summary>
    /// Lithium-Batterie maximale Betriebsstunden.
    /// </summary>
    /// <returns>
    /// -1: no such variable specified,
    /// else the value
    /// </returns>
    protected virtual int GetMaxOperatingHoursValue()
    {
      MbusValue value_ = GetMaxOperatingHours();
      if (value_ == null || !value_.Valid)
      {
        return -1;
      }
      // The stored maximum is divided by 100 with integer truncation before it is used as hours,
      // so stored values below 100 give 0.
      int retVal = (int) value_.DataValue / 100;
      return retVal;
    }

    /// <summary>
    /// zähler onTime in 1/10 Stunden
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetOnTime()
    {
      MbusValue value_ = GetValue(EOBJECT_ID.OnTime);
      return value_;
    }

    /// <summary>
    /// zähler onTime in 1/10 Stunden
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual int GetOnTimeValue()
    {
      MbusValue value_ = GetOnTime();
      if (value_ == null || !value_.Valid)
      {
        return -1;
      }

      int retVal = (int) value_.DataValue;

      return retVal;
    }

    /// <summary>
    /// Restbatteriezeit in Monaten, gibt <c>-1</c> zurück wenn nicht genutzt.
    /// </summary>
    /// <returns>
    /// -1: no such variable specified,
    /// else the value
    /// </returns>
    protected virtual int GetRemainingBatteryTimeInMonthsValue()
    {
      int maxVal_ = GetMaxOperatingHoursValue();
      if (maxVal_ < 0)
      {
        // no value
        return -1;
      }

      int retVal = -1;
      int curVal_ = GetOnTimeValue();
      if (curVal_ >= 0)
      {
        // monthly average
        const double avgMonths_ = 730.5;
        // The remaining time is the maximum hours minus the on-time, divided by 730.5 hours for an
        // average month and rounded away from zero. Example: 87600 - 43800 = 43800 hours, and
        // 43800 / 730.5 = 59.96, which rounds to 60 months. A negative difference gives a negative
        // month count.
        int remTimeInH = maxVal_ - curVal_;
        double monthsDouble = remTimeInH/(double) avgMonths_;
        retVal = (int) Math.Round(monthsDouble, MidpointRounding.AwayFromZero);
      }

      return retVal;
    }

    /// <summary>
    /// Anzahl der Tage für eine Saison (V1.7)
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyDaysPerSaison()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDaysPerSaison(false);
      string valName2_ = NameMapper.WbDaysPerSaison(true, false);

      MbusValue value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Anzahl der Tage für eine Saison (V1.7)
    /// </summary>
    /// <param name="inactiveVal_">inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetWalkbyDaysPerSaison(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDaysPerSaison(false);
      string valName2_ = NameMapper.WbDaysPerSaison(true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Number of counters
    /// </summary>
    /// <returns>0 if memory not set, else the count</returns>
    public virtual ushort GetNumWalkbyDayCounts()
    {
      if (!CheckDevMemory())
      {
        return 0;
      }

      return NameMapper.NumWbDayCount;
    }

    /// <summary>
    /// Anzahl der ganzen Tage der Co-Periode im Uhrzeitraum... (V1.7)
    /// aber maximal in einer Saison.
    /// </summary>
    /// <param name="channelNum_">The channel number</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyDayCount(int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDayCount(channelNum_, false);
      string valName2_ = NameMapper.WbDayCount(channelNum_, true, false);

      MbusValue value_ = null;
      value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Anzahl der ganzen Tage der Co-Periode im Uhrzeitraum... (V1.7)
    /// aber maximal in einer Saison.
    /// </summary>
    /// <param name="channelNum_">The channel number</param>
    /// <param name="inactiveVal_">The inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetWalkbyDayCount(int channelNum_, out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDayCount(channelNum_, false);
      string valName2_ = NameMapper.WbDayCount(channelNum_, true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Hier können bis zu 365 Tage eingegeben werden!\n
    ///  angegeben wird hierbei der Tag,an dem die Co-Periode beginnt + 1!\n
    ///  z.B.wird ein Heizkörper am Montag gewechselt,wird als Verzögerungsstart nicht Montag sondern Gleichfalls gezählt.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyDelayDays()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDelayDays(false);
      string valName2_ = NameMapper.WbDelayDays(true, false);

      MbusValue value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Hier können bis zu 365 Tage eingegeben werden!\n
    ///  angegeben wird hierbei der Tag,an dem die Co-Periode beginnt + 1!\n
    ///  z.B.wird ein Heizkörper am Montag gewechselt,wird als Verzögerungsstart nicht Montag sondern Gleichfalls gezählt.
    /// </summary>
    /// <param name="inactiveVal_">inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyDelayDays(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbDelayDays(false);
      string valName2_ = NameMapper.WbDelayDays(true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Number of counters
    /// </summary>
    /// <returns>0 if memory not set, else the count</returns>
    public virtual ushort GetNumWalkbySaisonsLeft()
    {
      if (!CheckDevMemory())
      {
        return 0;
      }

      return NameMapper.NumWbSaisonsLeft;
    }

    /// <summary>
    /// Anzahl der übrigen gewertete Co-Perioden seit Beginn der Messperiode.
    /// </summary>
    /// <param name="channelNum_">The channel number</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbySaisonsLeft(int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbSaisonsLeft(channelNum_, false);
      string valName2_ = NameMapper.WbSaisonsLeft(channelNum_, true, false);

      MbusValue value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Anzahl der übrigen gewertete Co-Perioden seit Beginn der Messperiode.
    /// </summary>
    /// <param name="channelNum_">The channel number</param>
    /// <param name="inactiveVal_">The inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbySaisonsLeft(int channelNum_, out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbSaisonsLeft(channelNum_, false);
      string valName2_ = NameMapper.WbSaisonsLeft(channelNum_, true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Start der Auswertezeit.Die Zeit wird als Stunden angegeben,ohne dass eine Stunde subtrahiert wird.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyStartHour()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbStartHour(false);
      string valName2_ = NameMapper.WbStartHour(true, false);

      MbusValue value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Start der Auswertezeit.Die Zeit wird als Stunden angegeben,ohne dass eine Stunde subtrahiert wird.
    /// </summary>
    /// <param name="inactiveVal_">inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected MbusValue GetWalkbyStartHour(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbStartHour(false);
      string valName2_ = NameMapper.WbStartHour(true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Ende der Auswertezeit.Hier wird die Anzahl der Stunden bis zum Ende der Auswertung angegeben.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyStopHour()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbStopHour(false);
      string valName2_ = NameMapper.WbStopHour(true, false);

      MbusValue value_ = GetActiveValue(valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// Ende der Auswertezeit.Hier wird die Anzahl der Stunden bis zum Ende der Auswertung angegeben.
    /// </summary>
    /// <param name="inactiveVal_">inactive value</param>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetWalkbyStopHour(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbStopHour(false);
      string valName2_ = NameMapper.WbStopHour(true, false);

      MbusValue value_ = GetValues(out inactiveVal_, valName_,
        valName2_);

      return value_;
    }

    /// <summary>
    /// get FUNKPARA value from memory or fallback to RfConfig when memory value not found
    /// </summary>
    /// <param name="fallback2RfConfig_">if <c>true</c>, fallback to radio configuration when memory value not found</param>
    /// <returns><c>null</c>: no such variable or value specified,
    /// else the value</returns>
    public virtual MbusValue GetFUNKPARA(bool fallback2RfConfig_ = true)
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.FUNKPARA(true);

      MbusValue value_;
      if (!TryGetValue(valName_, out value_) && fallback2RfConfig_)
      {
        // older devices only know the complete funk configuration
        value_ = GetRfConfigInternal();
        // This fallback keeps only the low byte of the radio configuration, which holds FUNKPARA.
        // A null result from GetRfConfigInternal is returned as it is.
        if (value_ == null)
        {
          return null;
        }
        int intVal_ = (int)value_.DataValue;
        intVal_ &= 0x00FF;
        value_.LoadFrom(intVal_);
      }

      return value_;
    }

    /// <summary>
    /// get DOWWOWB value from memory or fallback to RfConfig when memory value not found
    /// </summary>
    /// <param name="fallback2RfConfig_">if <c>true</c>, fallback to radio configuration when memory value not found</param>
    /// <returns><c>null</c>: no such variable or value specified,
    /// else the value</returns>
    public virtual MbusValue GetDOWWOWB(bool fallback2RfConfig_ = true)
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.DOWWOWB(false, false);
      string valName2_ = NameMapper.DOWWOWB(true, false);

      MbusValue value_ = null;
      if (valName_ == null || !TryGetValue(valName_, out value_))
      {
        if (fallback2RfConfig_)
        {
          // older devices only know the complete funk configuration
          value_ = GetRfConfigInternal();
          if (value_ == null)
          {
            return null;
          }
          // This fallback takes the high byte of the radio configuration as DOWWOWB. Example:
          // 0x3C17 masked with 0xFF00 and shifted right by 8 gives 0x3C.
          int intVal_ = (int)value_.DataValue;
          intVal_ &= 0xFF00;
          intVal_ >>= 8;
          value_.LoadFrom(intVal_);
        }
      }
      else
      {
        value_ = GetActiveValue(valName_,
          valName2_);
      }

      return value_;
    }

    /// <summary>
    /// Reload FUNKPARA value
    /// </summary>
    /// <param name="inactiveVal_">The inactive value</param>
    /// <returns>
    /// <c>null</c>: no such variable or value specified,
    /// else the value
    /// </returns>
    public virtual MbusValue GetDOWWOWB(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.DOWWOWB(false, false);
      string valName2_ = NameMapper.DOWWOWB(true, false);

      MbusValue value_ = null;
      if (valName_ == null || !TryGetValue(valName_, out value_))
      {
        // older devices only know the complete funk configuration
        value_ = GetRfConfigInternal();
        int intVal_ = (int)value_.DataValue;
        intVal_ &= 0xFF00;
        intVal_ >>= 8;
        value_.LoadFrom(intVal_);
        inactiveVal_ = null;
      }
      else
      {
        value_ = GetValues(out inactiveVal_, valName_,
          valName2_);
      }

      return value_;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, liest den Wert aus dem Display (or from memory if not available)
    /// </summary>
    /// <returns><c>null</c>: no such or no valid variable,
    /// else the value</returns>
    public MbusValue GetRfConfig()
    {
      MbusValue value_ = GetRfConfigInternal();

      if (value_ == null)
      {
        return null;
      }

      if (IsCModeSet)
      {
        // for C-Mode: overwrite bits 8-15 from RF_CFG with values from DOWWOWB
        int funkCfg_ = ((int)value_.DataValue) & 0x00FF;
        bool valid_ = value_.Valid;

        MbusValue valueDowWoWb_ = GetOmsDOWWOWB();

        if (valueDowWoWb_ != null)
        {
          int iTmp = funkCfg_;
          iTmp |= ((int)valueDowWoWb_.DataValue) << 8;
          value_.LoadFrom(iTmp);
          value_.SetValid(valid_ && valueDowWoWb_.Valid);
        }
      }

      return value_;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, liest den Wert aus dem Display (or from memory if not available)
    /// </summary>
    /// <param name="inactiveVal_">if <c>null</c>: no such variable or value specified, ELSE "inactive spectrum of channels" (essence of C-mode)</param>
    /// <returns><c>null</c>: no such variable or value specified,
    /// else the value</returns>
    public MbusValue GetRfConfig(out MbusValue inactiveVal_)
    {
      inactiveVal_ = null;
      MbusValue value_ = GetRfConfigInternal();

      if (value_ == null)
      {
        return null;
      }

      // A second read gives a separate object for the inactive configuration, so loading it does
      // not change the active one.
      inactiveVal_ = GetRfConfigInternal();

      int funkCfg_ = ((int)value_.DataValue) & 0x00FF;
      bool valid_ = value_.Valid;

      MbusValue valueDowWoWb_;
      MbusValue inactiveDowWoWb_;

      valueDowWoWb_ = GetDOWWOWB(out inactiveDowWoWb_);
      if (valueDowWoWb_ != null)
      {
        // for C-Mode: overwrite bits 8-15 from RF_CFG with values from DOWWOWB
        int iTmp = funkCfg_;
        iTmp |= ((int)valueDowWoWb_.DataValue) << 8;
        value_.LoadFrom(iTmp);
        value_.SetValid(valid_ && valueDowWoWb_.Valid);
      }

      // The inactive value shares the active low byte and takes its high byte from the DOWWOWB of
      // the other radio mode. It keeps the raw configuration when no inactive DOWWOWB exists.
      if (inactiveDowWoWb_ != null)
      {
        // inactive spectrum of channels
        int iTmp = funkCfg_;
        iTmp |= ((int)inactiveDowWoWb_.DataValue) << 8;
        inactiveVal_.LoadFrom(iTmp);
        inactiveVal_.SetValid(valid_ && inactiveDowWoWb_.Valid);
      }

      return value_;
    }

    /// <summary>
    /// Updates the C-Mode flag from the radio configuration value.
    /// </summary>
    /// <param name="rfCfgValue_">The radio configuration value</param>
    public void UpdateCModeFlag(int rfCfgValue_)
    {
      // The setter may ignore the value for non-OMS devices, but the flag is still marked
      // initialized so that IsCMode stops reading the device again.
      IsCMode = GetIsRadioModeC(rfCfgValue_);
      _isCModeInitialized = true;
    }

    /// <summary>
    /// clear (G) walkby value (G)
    /// </summary>
    public virtual void ClearWalkby()
    {
      ushort count = GetNumWalkbyDayCounts();
      // The counter loop starts at -1, so one more channel index than the reported count is
      // cleared. Channel -1 is passed on to the name mapper as it stands.
      for (int i = -1; i < count; i++)
      {
        SetWalkbyDayCount(new MbusValueRamInteger(0), i);
      }

      SetWalkbyDelayDays(new MbusValueRamInteger(0));
      SetWalkbyDaysPerSaison(new MbusValueRamInteger(0));
      count = GetNumWalkbySaisonsLeft();
      // The same -1 start as for the day counters is used here, so the seasons-left entries are
      // cleared for count + 1 indices.
      for (int i = -1; i < count; i++)
      {
        SetWalkbySaisonsLeft(new MbusValueRamInteger(0), i);
      }
    }

    /// <summary>
    /// Anzahl der Tage für eine Saison (V1.7)
    /// </summary>
    /// <param name="val2Set_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public bool SetWalkbyDaysPerSaison(int val2Set_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      bool ret_ = false;
      MbusValue value = GetWalkbyDaysPerSaison();
      if (value != null && value.Valid)
      {
        int valInt_ = (int)value.DataValue;
        // The write only happens when a valid value can be read and it differs. The return value
        // says whether a write happened, not whether the variable exists.
        if (valInt_ != val2Set_)
        {
          MbusValueRamInteger data_ = new MbusValueRamInteger(val2Set_);
          SetWalkbyDaysPerSaison(data_);
          ret_ = true;
        }
      }

      return ret_;
    }

    /// <summary>
    /// Anzahl der Tage für eine Saison (V1.7)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbyDaysPerSaison(MbusValue value_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbDaysPerSaison(false);
      string valName2_ = NameMapper.WbDaysPerSaison(true, false);
      // Writes go to the C-Mode name only when C-Mode is active and the mapper has a C-Mode name;
      // otherwise the S/T name is used.
      if (IsCModeSet && valName2_ != null)
      {
        valName_ = valName2_;
      }

      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// Anzahl der ganzen Tage der Co-Periode im Uhrzeitraum... (V1.7)
    /// </summary>
    /// <param name="val2Set_">The value to be set</param>
    /// <param name="channelNum_">The channel number</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public bool SetWalkbyDayCount(int val2Set_, int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      bool ret_ = false;
      MbusValue value = GetWalkbyDayCount(channelNum_);
      if (value != null && value.Valid)
      {
        int valInt_ = (int) value.DataValue;
        if (valInt_ != val2Set_)
        {
          MbusValueRamInteger data_ = new MbusValueRamInteger(val2Set_);
          SetWalkbyDayCount(data_, channelNum_);
          ret_ = true;
        }
      }

      return ret_;
    }

    /// <summary>
    /// Anzahl der ganzen Tage der Co-Periode im Uhrzeitraum... (V1.7)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <param name="channelNum_">The channel number</param>
    /// <returns>
    /// <c>false</c> if no such variable or other problem, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbyDayCount(MbusValue value_, int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbDayCount(channelNum_, false);
      string valName2_ = NameMapper.WbDayCount(channelNum_, true, false);

      if (IsCModeSet && valName2_ != null)
      {
        valName_ = valName2_;
      }

      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// Hier können bis zu 365 Tage eingegeben werden!\n
    /// angegeben wird hierbei der Tag,an dem die Co-Periode beginnt + 1!\n
    /// z.B.wird ein Heizkörper am Montag gewechselt,wird als Verzögerungsstart nicht Montag sondern Gleichfalls gezählt.
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbyDelayDays(MbusValue value_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      // Here the mode is passed straight to the mapper, with no fallback to the S/T name when no
      // C-Mode name exists.
      string valName_ = NameMapper.WbDelayDays(IsCModeSet);

      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// Anzahl der übrigen gewertete Co-Perioden seit Beginn der Messperiode.
    /// </summary>
    /// <param name="val2Set_">The value to be set</param>
    /// <param name="channelNum_">The channel number</param>
    /// <returns>
    /// <c>false</c> if no such variable or other problem, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbySaisonsLeft(int val2Set_, int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      bool ret_ = false;
      MbusValue value = GetWalkbySaisonsLeft(channelNum_);
      if (value != null && value.Valid)
      {
        int valInt_ = (int) value.DataValue;
        if (valInt_ != val2Set_)
        {
          MbusValueRamInteger data_ = new MbusValueRamInteger(val2Set_);
          SetWalkbySaisonsLeft(data_, channelNum_);
          ret_ = true;
        }
      }

      return ret_;
    }

    /// <summary>
    /// Anzahl der übrigen gewertete Co-Perioden seit Beginn der Messperiode.
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <param name="channelNum_">The channel number</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbySaisonsLeft(MbusValue value_, int channelNum_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbSaisonsLeft(channelNum_, false);
      string valName2_ = NameMapper.WbSaisonsLeft(channelNum_, true, false);

      if (IsCModeSet && valName2_ != null )
      {
        valName_ = valName2_;
      }

      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// Start der Auswertezeit.Die Zeit wird als Stunden angegeben,ohne dass eine Stunde subtrahiert wird.
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbyStartHour(MbusValue value_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbStartHour(IsCModeSet);

      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// Ende der Auswertezeit.Hier wird die Anzahl der Stunden bis zum Ende der Auswertung angegeben.
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetWalkbyStopHour(MbusValue value_)
    {
      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbStopHour(IsCModeSet);

      SetValue(valName_, value_);
      return true;
    }


    /// <summary>
    /// Bedarfsfunk-Parameter, Schreibe NUR den wert in den Display (or in memory if not available)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    private bool SetRfConfigInternal(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetRfConfigInternal: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      // The value is written back under its own MemName, so it has to come from an earlier read
      // that set that name.
      SetValue(value_.MemName, value_);

      // The C-Mode flag is only updated from valid data, so an invalid write leaves the current
      // mode in place.
      if (value_.Valid)
      {
        int funkCfg_ = ((int) value_.DataValue) & 0xFFFF;
        UpdateCModeFlag(funkCfg_);
      }
      return true;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, Schreibe NUR den wert in den Display (or in memory if not available)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    protected virtual bool SetFUNKPARA(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetFUNKPARA: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.FUNKPARA(false);

      if (valName_ != null)
      {
        SetValue(valName_, value_);
      }

      // older devices only know the complete funk configuration, combine from parts...
      MbusValue funkCfgValue = GetRfConfigInternal();
      if (funkCfgValue != null)
      {
        int iTmp = (int)funkCfgValue.DataValue;
        // set byte0
        iTmp &= 0xFF00;
        int iTmp2 = (int)value_.DataValue;
        iTmp2 &= 0x00FF;
        iTmp |= iTmp2;

        funkCfgValue.LoadFrom(iTmp);
        funkCfgValue.SetValid(value_.Valid);
        SetRfConfigInternal(funkCfgValue);
      }

      return true;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, Schreibe NUR den wert in den Display (or in memory if not available)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    protected virtual bool SetDOWWOWB(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetDOWWOWB: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_;

      // In C-Mode only the separate OMS DOWWOWB is written, and the combined configuration keeps
      // its S/T high byte.
      if (IsCModeSet)
      {
        valName_ = NameMapper.DOWWOWB(true);
        SetValue(valName_, value_);
      }
      else
      {
        valName_ = NameMapper.DOWWOWB(false, false);
        if (valName_ != null)
        {
          SetValue(valName_, value_);
        }

        // older devices only know the complete funk configuration, combine from parts...
        MbusValue funkCfgValue = GetRfConfigInternal();
        if (funkCfgValue != null)
        {
          int iTmp = (int)funkCfgValue.DataValue;
          // set byte1
          iTmp &= 0xFF;
          int iTmp2 = (int)value_.DataValue;
          iTmp2 &= 0xFF;
          iTmp2 = iTmp2 << 8;
          iTmp |= iTmp2;

          funkCfgValue.LoadFrom(iTmp);
          funkCfgValue.SetValid(value_.Valid);
          SetRfConfigInternal(funkCfgValue);
        }
      }

      return true;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, Schreibe NUR den wert in den Display (or in memory if not available)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    private bool SetOmsDOWWOWB(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetOmsDOWWOWB: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.DOWWOWB(true);
      SetValue(valName_, value_);

      return true;
    }

    /// <summary>
    /// set internal Transmit period (in case of blocking mode)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetOmsTransmitPeriode(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetOmsTransmitPeriode: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.OmsTransmitPeriod(true);
      SetValue(valName_, value_);
      return true;
    }

    /// <summary>
    /// set OMS Walkby Average Transmit Period
    /// internal average ist NO range! The transmition period is set for TaldetecBlock
    /// and must corresponds with internal transmission periode (TX_PERIOD_ALWAYS)! 
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public bool SetOmsWbAverageTransmitPeriod(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetOmsWbAverageTransmitPeriod: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbAverageTransmitPeriod(true);

      SetValue(valName_, value_);

      return true;
    }

    /// <summary>
    /// set Walkby Average Transmit Period
    /// internal average ist NO range! The transmition period is set for TaldetecBlock
    /// and must corresponds with internal transmission periode (TX_PERIOD_ALWAYS)! 
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public bool SetWbAverageTransmitPeriod(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetWbAverageTransmitPeriod: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      string valName_ = NameMapper.WbAverageTransmitPeriod();
      SetValue(valName_, value_);

      return true;
    }

    /// <summary>
    /// Die KC-Factoren in den Entwicklungs-Boards haben sich für Heat und Heating unterschiedliche Werte
    /// (kommen aber aus der gleichen Parameter-Generator-Datei)...
    /// (wird beim initialisieren gesetzt)
    /// </summary>
    /// <param name="value_">was set</param>
    public void SetBewertFKcDivKCHF(int value_)
    {
      // These factors are written under fixed memory names without going through the name mapper.
      MbusValue value = new MbusValueRamInteger(value_);
      string valName_ = CsBewertFKcDivKCHF;
      SetValue(valName_, value);
    }

    /// <summary>
    /// Die KC-Factoren in den Entwicklungs-Boards haben sich für Heat und Heating unterschiedliche Werte
    /// (kommen aber aus der gleichen Parameter-Generator-Datei)...
    /// (wird beim initialisieren gesetzt)
    /// </summary>
    /// <param name="value_">was set</param>
    public void SetBewertFKCHF(double value_)
    {
      // The cast to int truncates any fractional part of the factor. Example: 2.9 is written as 2.
      MbusValue value = new MbusValueRamInteger((int)value_);
      string valName_ = CsBewertFKCHF;
      SetValue(valName_, value);
    }

    /// <summary>
    /// Die KC-Factoren in den Entwicklungs-Boards haben sich für Heat und Heating unterschiedliche Werte
    /// (kommen aber aus der gleichen Parameter-Generator-Datei)...
    /// </summary>
    /// <param name="value_">was set</param>
    public void SetBewertFKQValue(int value_)
    {
      MbusValue value = new MbusValueRamInteger(value_);
      string valName_ = "R_wKQValue";
      SetValue(valName_, value);
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, Schreibe NUR den wert in den Display (or in memory if not available)
    /// </summary>
    /// <param name="value_">The value to be set</param>
    /// <returns>
    /// <c>false</c> if no such variable, <c>true</c> otherwise
    /// </returns>
    public virtual bool SetRfConfig(MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetRfConfig: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      //set RFcfg value and DoWWoWB values... (if they are existend!)
      MbusValue funkcfg_;
      // The configuration is split into two parts. The low byte goes to FUNKPARA and the high byte
      // goes to DOWWOWB. Example: 0x3C17 gives FUNKPARA 0x17 and DOWWOWB 0x3C.
      int cfg_ = ((int) value_.DataValue) & 0xFFFF;
      int fparaVal_ = cfg_ & 0xFF;
      funkcfg_ = new MbusValueRamInteger(fparaVal_);
      funkcfg_.SetValid(value_.Valid);
      bool ret_ = SetFUNKPARA(funkcfg_);

      int dowWowbVal_ = cfg_ >> 8;
      funkcfg_ = new MbusValueRamInteger(dowWowbVal_);
      funkcfg_.SetValid(value_.Valid);
      // The mode is decided from the incoming configuration and not from the cached flag, so the
      // high byte is written to the DOWWOWB that belongs to the new mode.
      if (GetIsRadioModeC(cfg_))
      {
        // special handling for c mode...
        // (the funk config might always contain the data for s/t mode but sometimes containing 
        // the data for c mode...)
        if (!SetOmsDOWWOWB(funkcfg_))
        {
          ret_ = false;
        }
      }
      else
      {
        if (!SetDOWWOWB(funkcfg_))
        {
          ret_ = false;
        }
      }
      return ret_;
    }

    /// <summary>
    /// Write a value to the RAM.
    /// </summary>
    /// <param name="valName_">The name of device value.</param>
    /// <param name="value_">The value to be set.</param>
    /// <param name="useValueType_">if set to <c>true</c> valType entry from memory allocation 
    /// is used instead value_'s type.</param>
    public virtual bool SetValue(string valName_, MbusValue value_, bool useValueType_ = false)
    {
      if (value_ == null)
      {
        _log.Error("SetValue: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (!CheckDevMemory())
      {
        return false;
      }

      MemoryAllocation allocation = DevMemory.MemoryAllocation;
      if (allocation == null)
      {
        return false;
      }

      bool ret_ = true;
      // When the name cannot be resolved, tmp is null; the allocation lookup then decides, and a
      // missing description makes this return false.
      string tmp = DevMemory.GetExistingValueName(valName_);
      if (tmp == null)
      {
        _log.WarnFormat("Unable to get value name for \'{0}\'", valName_);
      }

      MemoryAllocatorDescription mad = allocation.Get(tmp);
      if (mad != null)
      {
        if (_log.IsDebugEnabled)
        {
          _log.DebugFormat("Write RAM {0}, value {1}", mad, value_);
        }

        // MemName is set to the resolved name so that later writes of the same object go to the
        // same memory entry.
        value_.MemName = tmp;
        ret_ = DevMemory.Write(tmp, value_, useValueType_);

        AddToMonitorList(value_);
      }
      else
      {
        ret_ = false;
        _log.WarnFormat("Unable to get memory allocation for \'{0}\'", tmp);
      }

      return ret_;
    }

    /// <summary>
    /// Set a value from the <see cref="ValuesMap">value map list</see>.
    /// </summary>
    /// <param name="valueId_">The value identifier</param>
    /// <param name="value_">The value to be set</param>
    public virtual void SetValue(EOBJECT_ID valueId_, MbusValue value_)
    {
      if (value_ == null)
      {
        _log.Error("SetValue: \'value_\' is <null>!");
        throw new ArgumentNullException("value_");
      }

      if (ValuesMap != null)
      {
        MbusValue value;
        if (!ValuesMap.TryGetValue(valueId_, out value))
        {
          if (_log.IsDebugEnabled)
          {
            _log.DebugFormat("Add M-Bus value id 0x{0:X}={0} ({1}), \'{2}\'", (int)valueId_, valueId_.GetName(), value_);
          }

          ValuesMap.Add(valueId_, value_);
        }
        else
        {
          if (_log.IsDebugEnabled)
          {
            _log.DebugFormat("Change M-Bus value id 0x{0:X}={0} ({1}), from \'{2}\' to \'{3}\'", (int)valueId_, valueId_.GetName(), value, value_);
          }

          ValuesMap[valueId_] = value_;
        }
      }

      // Every value passed in is appended to Items, even when it replaces an entry in ValuesMap,
      // so Items can hold duplicates for one id.
      if (_valuesList != null)
      {
        _valuesList.Add(value_);
      }

      AddToMonitorList(value_);
    }

    private void AddToMonitorList(MbusValue value_)
    {
      if (MonitorList != null && value_ != null)
      {
        MonitorList.Add(value_);
      }
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, liest den Wert aus dem Display
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such variable, the value otherwise
    /// </returns>
    private MbusValue GetOmsDOWWOWB()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.DOWWOWB(true);

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// get internal Transmit period (in case of blocking mode)
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such variable, the value otherwise
    /// </returns>
    protected virtual MbusValue GetOmsTransmitPeriode()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.OmsTransmitPeriod(true);

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// Av Walkby Average Transmit period (in case of blocking mode)
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such variable, the value otherwise
    /// </returns>
    protected virtual MbusValue GetOmsWbAverageTransmitPeriod()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbAverageTransmitPeriod(true);

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// Walkby Average Transmit period (in case of blocking mode)
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such variable, the value otherwise
    /// </returns>
    protected virtual MbusValue GetWbAverageTransmitPeriod()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.WbAverageTransmitPeriod();

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// Synchronous Timer (in case of blocking mode)
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such variable, the value otherwise
    /// </returns>
    protected MbusValue GetSynchronousTimer()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.SynchronousTimer();

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// Bedarfsfunk-Parameter, liest den Wert aus dem Display (or in memory if not available)
    /// </summary>
    /// <returns>
    /// <c>null</c> if no such or no valid variable, the value otherwise
    /// </returns>
    private MbusValue GetRfConfigInternal()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      MbusValue valueRfConfig_ = null;

      string valName_ = NameMapper.RfConfig();

      if (valName_ != null)
      {
        valueRfConfig_ = GetValue(valName_);
        if (valueRfConfig_ != null && valueRfConfig_.Valid)
        {
          //do not use RF_CFG for DOWWOWB!
          int iTmp = (int)valueRfConfig_.DataValue;
          iTmp &= 0x0000FFFF;
          // Reading the radio configuration also refreshes the cached C-Mode flag, so IsCMode and
          // every active/inactive name choice follow the last configuration that was read.
          UpdateCModeFlag(iTmp);
          valueRfConfig_.LoadFrom(iTmp);
        }
      }
      else
      {
        // older devices only know the complete funk configuration
        MbusValue value = GetFUNKPARA(false);

        if (value != null && value.Valid)
        {
          int fparaVal_ = (int)value.DataValue;
          fparaVal_ &= 0xFF;
          UpdateCModeFlag(fparaVal_);

          // These fallback calls pass false so that they cannot call back into
          // GetRfConfigInternal, which would recurse without end.
          MbusValue dowWowb = GetDOWWOWB(false);
          if (dowWowb != null && dowWowb.Valid)
          {
            int iTmp = (int)dowWowb.DataValue;
            iTmp &= 0xFF;
            fparaVal_ |= (iTmp << 8)&0x0000FF00;
            valueRfConfig_ = new MbusValueRamInteger(2, fparaVal_);
          }
        }
      }

      return valueRfConfig_;
    }

    /// <summary>
    /// Read a value from <see cref="M:Taldetec.Plugins.Device.Data.DataStorage.ValuesMap">value list</see>
    /// </summary>
    /// <param name="valNameSMode_">The value name for S/T/WinLu-mode.</param>
    /// <param name="valNameCMode_">The value name for C-mode.</param>
    /// <returns>
    /// <c>null</c>: no such variable(s) specified
    /// else the value
    /// </returns>
    protected virtual MbusValue GetActiveValue(string valNameSMode_, string valNameCMode_)
    {
      // Only the name for the current mode is read; when that name is null or blank, the result is
      // null without falling back to the other mode.
      bool isCModeSet = IsCModeSet;
      string activeValueName_;
      if (isCModeSet)
      {
        activeValueName_ = valNameCMode_;
      }
      else
      {
        activeValueName_ = valNameSMode_;
      }

      MbusValue activeValue_ = null;
      if (!string.IsNullOrWhiteSpace(activeValueName_))
      {
        activeValue_ = GetValue(activeValueName_);
      }

      return activeValue_;
    }

    /// <summary>
    /// Read the active value for a device from 
    /// <see cref="M:Taldetec.Plugins.Device.Data.DataStorage.ValuesMap">value list</see> 
    /// and return it. If there's also a value for the opposite radio mode, it get copied before.
    /// </summary>
    /// <param name="inactiveVal_">inactive value</param>
    /// <param name="valNameSMode_">The value name for S/T/WinLu-mode</param>
    /// <param name="valNameCMode_">The value name for C-mode</param>
    /// <returns>
    /// <c>null</c>: no such variable(s) specified
    /// else the active <see cref="MbusValue">value</see>
    /// </returns>
    protected virtual MbusValue GetValues(out MbusValue inactiveVal_, string valNameSMode_, string valNameCMode_)
    {
      bool isCModeSet = IsCModeSet;
      string activeValueName_;
      string inactiveValueName_ = null;
      if (isCModeSet)
      {
        activeValueName_ = valNameCMode_;
        inactiveValueName_ = valNameSMode_;
      }
      else
      {
        activeValueName_ = valNameSMode_;
        // For non-OMS devices there is no C-Mode counterpart, so the inactive value stays null.
        if (IsOmsDev)
        {
          // c-mode value just available for OMS devices
          inactiveValueName_ = valNameCMode_;
        }
      }

      MbusValue activeValue_ = null;
      if (!string.IsNullOrWhiteSpace(activeValueName_))
      {
        activeValue_ = GetValue(activeValueName_);
      }

      inactiveVal_ = null;
      if (!string.IsNullOrWhiteSpace(inactiveValueName_))
      {
        inactiveVal_ = GetValue(inactiveValueName_);
      }

      return activeValue_;
    }

    /// <summary>
    /// Read a value from <see cref="M:Taldetec.Plugins.Device.Data.DataStorage.ValuesMap">value list</see>
    /// </summary>
    /// <param name="valName_">The value name.</param>
    /// <returns>The value</returns>
    protected virtual ValidValue<int> GetValueInt(ref string valName_)
    {
      ValidValue<int> val_;
      if (!TryGetValueInt(ref valName_, out val_))
      {
        _log.WarnFormat("{0} is not in MemoryAllocation", valName_);
      }

      return val_;
    }

    /// <summary>
    /// Determine whether this radio is in C-Mode (by value of any OMS device value!!!)
    /// </summary>
    /// <param name="rfCfgValue_">The radio configuration value read.</param>
    /// <returns><c>true</c>: there is a variable specified; bit is set, else <c>false</c></returns>
    private bool GetIsRadioModeC(int rfCfgValue_)
    {
      bool ret_ = false;
      if (IsOmsDev)
      {
        // C-Mode is detected when bit 3 of the radio configuration is clear, and only for devices
        // that expose an OMS DOWWOWB name; every other device always reports false here. Example:
        // 0x0017 has bit 3 clear and gives true, 0x001F has it set and gives false.
        ret_ = (rfCfgValue_ & 0x8) == 0;
      }

      return ret_;
    }

    /// <summary>
    /// VIF 130 Batterieart und Max-Betriebszeit der Batterie
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetDeviceSetup()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName = NameMapper.DeviceSetup();

      return GetValue(valName);
    }

    /// <summary>
    /// Letztes Datum von Monatsende im EEPROM.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value (Ranger)</returns>
    public virtual MbusValueDateTimeBase GetDateOfLastMonthEnd()
    {
      // When no EEPROM name exists, the M-Bus value map entry is used. A result that is not a date
      // value comes back as null.
      string eepromValName_ = string.Empty;
      if (CheckDevMemory())
      {
        eepromValName_ = NameMapper.LastMonthEndDate(true);
      }

      MbusValue dateOfLastMonthEnd_;
      if (!string.IsNullOrEmpty(eepromValName_))
      {
        dateOfLastMonthEnd_ = GetValue(eepromValName_);
      }
      else
      {
        dateOfLastMonthEnd_ = GetValue(EOBJECT_ID.DateTimeMonthPast);
      }
      return dateOfLastMonthEnd_ as MbusValueDateTimeBase;
    }

    /// <summary>
    /// Wert des Letzten MONATSENDE
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    public virtual MbusValue GetLastMonthConsumption()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string eepromValName_ = NameMapper.LastMonthConsumptionValue(true);

      MbusValue value_ = GetValue(eepromValName_);

      return value_;
    }

    /// <summary>
    /// DIMENSION UND AUFLÖSUNG (DRB)
    /// </summary>
    /// <param name="channelNum_">The channel number</param>
    /// <returns>
    /// <c>null</c>: no such variable specified,
    /// else the value
    /// </returns>
    public virtual MbusValue GetDimensionResolutionByte(int channelNum_ = 0)
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.DRB(channelNum_);

      MbusValue value_ = GetValue(valName_);

      return value_;
    }

    /// <summary>
    /// Ort des Kunden.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetCustomerLocation()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.CustomerLocation();

      return GetValue(valName_);
    }

    /// <summary>
    /// RF-Installationsdatum.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetInstallationDate()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.RfInstallationDate();

      return GetValue(valName_);
    }

    /// <summary>
    /// RF-Installationszeit.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetInstallationTime()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      MbusValue val_ = null;
      string valName_ = NameMapper.RfInstallationTime(false);

      if (valName_ != null)
      {
        TryGetValue(valName_, out val_);
      }

      return val_;
    }

    /// <summary>
    /// Cutoff_Datum.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetCutoffDate()
    {
      // 2012-09-03: for compatibility! correspondent to TAL1S3 use <see cref="GetActualCutoffDate"/>
      return GetActualCutoffDate();
    }

    /// <summary>
    /// Das aktuelle Cutoff-Datum
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetActualCutoffDate()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.ActualCutoffDate();

      return GetValue(valName_);
    }

    /// <summary>
    /// Letztes Cutoff-Datum.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetLastCutoffDate()
    {
      // 2012-09-03: wenn im berechneden Display zwe Worte sind,
      // dann soll das letzte verwendet werden
      string valName_ = null;
      if (CheckDevMemory(false))
      {
        valName_ = NameMapper.LastCutoffDate(false);
      }

      // When the device memory or the mapper name is missing, the value map id is used instead.
      MbusValue val_ = null;
      if (valName_ != null)
      {
        val_ = GetValue(valName_);
      }
      else
      {
        EOBJECT_ID valId_ = EOBJECT_ID.LastCutoffDateTime;
        val_ = GetValue(valId_);
      }

      return val_;
    }

    /// <summary>
    /// Letzter Cutoff-Wert.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetLastCutoffValue()
    {
      // 2012-09-03: wenn im berechneden Display zwe Worte sind,
      // dann soll das letzte verwendet werden
      string valName_ = null;
      MbusValue val_ = null;
      // hat sich das cutoff-datum geändert?
      bool bValChanged_ = true;
      bool undefined = false;

      val_ = GetLastCutoffDate();

      // A missing or undefined cutoff date marks the cutoff value as undefined but keeps it valid.
      // An invalid date makes the value invalid.
      if (val_ == null || val_.Undefined)
        undefined = true; // 29.09.2014: Set 'undefined' and pass this into the new cutoff value
      else if (!val_.Valid)
        bValChanged_ = false;

      if (CheckDevMemory(false))
      {
        valName_ = NameMapper.LastCutoffValue(false);
      }

      if (valName_ != null)
      {
        val_ = GetValue(valName_);
      }
      else
      {
        EOBJECT_ID valId_ = EOBJECT_ID.LastCutoffValue;
        val_ = GetValue(valId_);
      }

      if (val_ != null)
      {
        // Undefined is cleared here so that the invalid value is not also reported as undefined.
        if (!bValChanged_)
        {
          // disable value
          val_.Undefined = false;
          val_.SetValid(false);
        }
        else if (undefined && val_.Valid)
        {
          // 29.09.2014: Set 'undefined' but keep the valid flag if value available
          val_.Undefined = true;
        }
      }

      return val_;
    }

    /// <summary>
    /// user ID.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetUserId()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.UserName(false);

      MbusValue val_ = GetValue(valName_);

      // older (V1.2) dev types
      if (val_ == null)
      {
        MbusValue auth_ = GetAuthorisation();

        if (auth_ != null)
        {
          // Older devices pack both fields into one authorisation word: the user id is the high 16
          // bits and the password is the low 16 bits. Example: 0x00120034 gives user id 0x0012.
          uint tmp = (uint) (int) auth_.DataValue;
          tmp &= 0xFFFF0000;
          tmp >>= 16;
          val_ = new MbusValueRamInteger(2, tmp);
          val_.SetValid(auth_.Valid);
        }
      }

      return val_;
    }

    /// <summary>
    /// user password.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetUserPwd()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.UserPassword(false);

      MbusValue val_ = GetValue(valName_);

      // older (V1.2) dev types
      if (val_ == null)
      {
        MbusValue auth_ = GetAuthorisation();

        if (auth_ != null)
        {
          uint tmp = (uint) (int) auth_.DataValue;
          // The password is the low 16 bits of the combined authorisation word; example:
          // 0x00120034 gives 0x0034.
          tmp &= 0x0000FFFF;
          val_ = new MbusValueRamInteger(2, tmp);
          val_.SetValid(auth_.Valid);
        }
      }

      return val_;
    }

    /// <summary>
    /// Authorisation.
    /// </summary>
    /// <returns><c>null</c>: no such variable specified,
    /// else the value</returns>
    protected virtual MbusValue GetAuthorisation()
    {
      if (!CheckDevMemory())
      {
        return null;
      }

      string valName_ = NameMapper.Authorisation();

      return GetValue(valName_);
    }

    /// <summary>
    /// Try to retrieve a value.
    /// </summary>
    /// <param name="valName_">The name of value to retrieve (in/out)</param>
    /// <param name="value_">The value</param>
    /// <returns><c>false</c>: no such variable specified, unable to find or memory not set, else <c>true</c></returns>
    protected virtual bool TryGetValue(string valName_, out MbusValue value_)
    {
      value_ = null;
      if (!CheckDevMemory())
      {
        return false;
      }

      string tmp = DevMemory.GetExistingValueName(valName_);
      if (tmp == null)
      {
        return false;
      }

      bool ret_ = false;
      // MemName is set to the resolved name, so the caller can tell which alias actually matched.
      value_ = DevMemory.Read(tmp);
      if (value_ != null)
      {
        value_.MemName = tmp;
        ret_ = true;
      }

      return ret_;
    }

    /// <summary>
    /// Try to retrieve a value.
    /// </summary>
    /// <param name="valName_">The name of value to retrieve (in/out)</param>
    /// <param name="value_">The value</param>
    /// <returns><c>false</c>: no such variable specified, unable to find or memory not set, else <c>true</c></returns>
    protected virtual bool TryGetValueInt(ref string valName_, out ValidValue<int> value_)
    {
      value_ = new ValidValue<int>();
      value_.Valid = false;

      MbusValue val_;
      if (!TryGetValue(valName_, out val_))
      {
        return false;
      }

      // The resolved name is handed back through the ref parameter.
      valName_ = val_.MemName;
      if (val_.DataValue != null)
      {
        // convert value type...
        try
        {
          // Convert.ToInt32 is tried first. The direct cast only works when the boxed value is
          // already an int. If both fail, the result is 0 and stays invalid.
          value_.Value = Convert.ToInt32(val_.DataValue);
          value_.Valid = val_.Valid;
        }
        catch
        {
          try
          {
            // last (ugly) attempt...
            value_.Value = (int)val_.DataValue;
            value_.Valid = val_.Valid;
          }
          catch
          {
            value_.Value = 0;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Checks the state of the device memory object.
    /// </summary>
    /// <param name="withLogWarning_">if set to <c>true</c> log warning; in case of any errors.</param>
    /// <returns><c>true</c> if memory and block map are set correctly, <c>false</c> otherwise</returns>
    protected bool CheckDevMemory(bool withLogWarning_ = true)
    {
      if (DevMemory == null)
      {
        if (withLogWarning_)
        {
          _log.Warn("DeviceMemory not set!");
        }
        return false;
      }
      if (NameMapper == null)
      {
        if (withLogWarning_)
        {
          _log.Warn("No NameMapper set!");
        }
        return false;
      }
      // A device memory with an empty block map counts as unusable, so every accessor returns
      // null, false or 0 until the memory has been filled.
      if (DevMemory.BlockMap.Count <= 0)
      {
        // 2012-07-06 unable to continue in this case...
        if (withLogWarning_)
        {
          _log.Warn("DeviceMemory not filled (BlockMap empty)!");
        }
        return false;
      }
      return true;
    }
  }
}
