/*
 * Turns writable data items into M-Bus values and records them in a DataStorage under names from
 * the device memory's name mapper. GenerateFromItem dispatches on the item id. Some ids are
 * accepted without producing a value, the cutoff date and installation location produce and store
 * one, and any other id returns false. During that call the caller's result list is installed as
 * the storage's monitor list and removed afterwards. The protected Generate helpers do the
 * conversion and storage for single item kinds.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesIntegerTable09;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using System;
using System.Collections.Generic;
using Taldetec.Plugins.Device.DataW;

namespace Taldetec.Plugins.Device.WriteGenerator
{
  public class CommonGenerator
  {
    protected readonly DataStorage _dataStorage;
    
    /// <summary>
    /// DevMemory and NameMapper return null instead of throwing when any link in the chain is
    /// missing.
    /// </summary>
    public DeviceMemory DevMemory
    {
      get
      {
        if (_dataStorage == null)
        {
          return null;
        }
        return _dataStorage.DevMemory;
      }
    }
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
    public List<MbusValue> MonitorList
    {
      get
      {
        if (_dataStorage == null)
        {
          return null;
        }
        return _dataStorage.MonitorList;
      }
      // Without a storage the setter does nothing, so the getter still returns null.
      set
      {
        if (_dataStorage != null)
        {
          _dataStorage.MonitorList = value;
        }
      }
    }
    public CommonGenerator(DataStorage dataStorage_)
    {
      _dataStorage = dataStorage_;
    }

    public virtual bool GenerateFromItem(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      if (dataItemIn_ == null)
      {
        throw new ArgumentNullException(nameof(dataItemIn_));
      }
      if (deviceItems_ == null)
      {
        throw new ArgumentNullException(nameof(deviceItems_));
      }
      // The item must sit inside a DataItemsSet; an item without such a parent is rejected before
      // any state changes.
      var itemsForWrite = dataItemIn_.Parent as DataItemsSet;
      if (itemsForWrite == null)
      {
        throw new ArgumentNullException(nameof(dataItemIn_), "itemsForWrite");
      }

      // The caller's list is exposed as the storage's monitor list only while the switch runs and
      // is cleared before returning.
      MonitorList = resultList_;
      bool bReturn = true;

      EDataItem edid = dataItemIn_.Id;
      switch (edid)
      {
        // These ids count as handled, so the method returns true, but they produce no value and
        // leave mbusValue_ null.
        case EDataItem.ACTION_READ_CUMULATION_VALUES:
        case EDataItem.ACTION_READ_FACTORY_SETTINGS:
        case EDataItem.AES_USER_KEY_CONTROL:
        case EDataItem.CO2:
        case EDataItem.FLOW_RATE:
        case EDataItem.FLOW_TEMP:
        case EDataItem.MAX_FLOW_RATE:
        case EDataItem.MIN_FLOW_RATE:
        case EDataItem.PEAK_OUTPUT:
        case EDataItem.POWER:
        case EDataItem.RETURN_FLOW_TEMP:
        case EDataItem.TEMPERATURE_DIFF:
          break;

        case EDataItem.ACTUAL_CUTOFF_DATE:
          // The as cast gives null for an item of another type. GenerateCutoffDate then does
          // nothing, and the method still returns true with a null value.
          GenerateCutoffDate(dataItemIn_ as DataItemActualCutoffDateW, out mbusValue_);
          break;
        case EDataItem.ACTUAL_CUTOFF_VALUE:
          break;

        case EDataItem.INSTALLATION_LOCATION:
          GenerateInstallationLocation(dataItemIn_, out mbusValue_);
          break;

        default:
          bReturn = false;
          break;
      }
      MonitorList = null;
      return bReturn;
	  }

    /// <summary>
    /// These generators expect a storage whose device memory has a name mapper, since NameMapper
    /// and _dataStorage are used without null checks.
    /// </summary>
    protected void GenerateUserId(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemValueBase dataItem = dataItemIn_ as DataItemValueBase;
      if (dataItem != null)
      {
        // Only a DataItemValueBase carrying the user-id id is converted; anything else leaves the
        // value null.
        if (dataItem.Id == EDataItem.USER_ID)
        {
          int value = (Int32)dataItem.Value;
          mbusValue_ = new MbusValueRamInteger(value);
          string strName = NameMapper.UserName(true);
          _dataStorage.SetValue(strName, mbusValue_, false);
        }
      }
    }
    protected void GenerateUserPassword(DataItemUserPasswordBase dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      if (dataItemIn_ != null)
      {
        int value = dataItemIn_.ItemValue;
        mbusValue_ = new MbusValueRamInteger(value);
        string strName = NameMapper.UserPassword(true);
        _dataStorage.SetValue(strName, mbusValue_, false);
      }
    }

    protected void GenerateInstallationLocation(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      DataItemInstallationLocationIdW dataItem = dataItemIn_ as DataItemInstallationLocationIdW;
      if (dataItem != null)
      {
        Int32 value = dataItem.ItemValue;
        mbusValue_ = new MbusValueRamInteger(value);
        string strName = NameMapper.CustomerLocation(true);
        _dataStorage.SetValue(strName, mbusValue_, false);
      }
    }
    protected void GenerateAesKey(DataItem dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      Taldetec.Data.DataItemAESKeyW dataItem = dataItemIn_ as Taldetec.Data.DataItemAESKeyW;
      if (dataItem != null)
      {
        byte[] value = dataItem.ItemValue;
        mbusValue_ = new MbusValueRamBytesSequence(value, false);
        string strName = NameMapper.AesKey(true);
        _dataStorage.SetValue(strName, mbusValue_, false);
      }
    }

    protected void GenerateCutoffDate(DataItemActualCutoffDateBase dataItemIn_, out MbusValue mbusValue_)
    {
      mbusValue_ = null;
      if (dataItemIn_ != null)
      {
        TaldetecDateTime taldetecValue = dataItemIn_.ItemValue;
        MbusValueDate mbusValueDate = new MbusValueDate(taldetecValue);
        mbusValue_ = mbusValueDate;
        // Unlike the other generators, the date is stored under a fixed object id instead of a
        // mapped name, with storage number 1 and the write flags set first.
        mbusValue_.WriteDifVif = true;
        mbusValue_.StorageNumber = 1;
        mbusValueDate.WriteAsFutureValue = true;
        _dataStorage.SetValue(MbusConst.EOBJECT_ID.cID_MONTHLY_DATE_VALUE, mbusValue_);
      }
    }
  }
}
