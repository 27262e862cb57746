/*
 * Data item creator keyed by an EDataItem Id: for given creation parameters, it decides whether to
 * create an item and builds it.
 */
using Taldetec.Api.Data.DataItems;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Data.Interfaces {
  public interface IDataCreator {

    bool DoCreateNewItem(DataItemCreationParameters dataParams_);
    DataItem CreateNewDataItem(DataItemCreationParameters dataParams_);

    EDataItem Id { get; }
  } // IDataCreator
} //namespace Taldetec.Api.Data.Interfaces
