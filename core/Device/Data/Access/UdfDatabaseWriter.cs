/*
 * Stores one data item, and recursively its children, as UDF rows of one device under a fixed data
 * type. Write resolves the item's category, opens the connection and passes value items to
 * DoWrite. DoWrite converts the value, inserts the row and calls Write again for each child, with
 * the new row as parent.
 */
using System;
using System.Globalization;

using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Exception;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Extensions;

using Taldetec.Device.Data.Store.DeviceDb;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// Helper class for writing UDF items to SQL database
  /// </summary>
  public class UdfDatabaseWriter {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(UdfDatabaseWriter));

    private DeviceDatabase _devDb; //db object
    private int _devId;
    private readonly EDeviceDataType _deviceDataType;

    /// <summary>
    /// Constructor.
    /// </summary>
    public UdfDatabaseWriter(DeviceDatabase devDb_, int devId_, EDeviceDataType deviceDataType_) {
      this._devDb = devDb_;
      this._devId = devId_;
      this._deviceDataType = deviceDataType_;
    }


    public bool Write(DataItem dataItem_, int parentId_) {
      //find a category-id for this item
      CategoryInfo catInfo = new CategoryInfo(dataItem_);
      bool useLocalDbTransaction;
      // The connection is closed again only when useLocalDbTransaction is false. The category is
      // looked up or inserted before the type check, so non-value items also get a category row.
      this._devDb.OpenConnection(out useLocalDbTransaction, false);
      catInfo.AssignCategory(this._devDb);
      //store data
      if (!(dataItem_ is DataItemValueBase)) {
        if (!useLocalDbTransaction) {
          this._devDb.CloseConnection();
        }
        return false;
      }
      try {
        this.DoWrite(dataItem_, parentId_, catInfo);
      } catch (System.Exception exc) {
        _log.Error(exc);
        throw new TaldetecConverterException(exc);
      } finally {
        if (!useLocalDbTransaction) {
          if (this._devDb != null) {
            this._devDb.CloseConnection();
          }
        }
      }
      return true;
    }

    private void DoWrite(DataItem dataItem_, int parentId_, CategoryInfo categoryInfo_) {
      //convert db-items
      DataItemValueBase diValue = (DataItemValueBase)dataItem_;
      var helper = new UdfDatabaseWriteConverter();
      //
      helper.Convert(diValue);

      // Only items in the Changed UI state give false here; the row receives the negation of this
      // flag.
      bool displayUI = dataItem_.IsUIState(DataItem.EUiState.Changed);
      var dataItemId = dataItem_.Id ;
      var dataItemIdInt = dataItemId.ToInt32(true, 0);
      // A fixed en-US culture keeps the stored id text and culture name the same on any machine.
      var cultureInfo = new CultureInfo("en-US");
      //
      var udf = new Api.Device.BusinessObjects.Udfs(
        parentId_,
        categoryInfo_.Id,
        this._devId,
        dataItemIdInt.ToString(cultureInfo),
        helper.KnotenValue,
        helper.IsValueValid,
        helper.KnotenValue2,
        helper.IsValue2Valid,
        dataItem_.Name,
        diValue.MeasureUnit,
        cultureInfo.Name,
        dataItem_.ReadOnly,
        (int)this._deviceDataType,
        dataItem_.Undefined,
        !displayUI,
        categoryInfo_.IsDebugValue
      );

      // The new row id becomes parentId_ for the children. DataItemContainerInteger items are
      // stored as one row, without their children.
      int udfId = this._devDb.UdfDao.InsertUdf(udf);
      //Write all child-values as a separate UDF
      var dataItemContainer = dataItem_ as IDataCollection;
      var dataItemCont = dataItem_ as DataItemContainerInteger;
      if (dataItemContainer != null) {
        if (dataItemCont == null) {
          for (int i = 0; i < dataItemContainer.Count; i++) {
            DataItem tmpItem = dataItemContainer[i];
            this.Write(tmpItem, udfId);
          }
        }
      }
    }
  }
}
