using Taldetec.Api.Data.DataItems;
using System;

namespace Taldetec.Api.Data.Interfaces {
  /// <summary>
  /// This interface contains the members of the common standard data collection.
  /// </summary>
  public interface IDataCollection : IDataEnumerable, IDataAddable {
    /// <summary>
    /// Find the item, which type equals <paramref name="eId_"/>.
    /// </summary>
    /// <param name="eId_">
    /// type of search item.
    /// </param>
    /// <returns>
    /// found item; null if not found.
    /// </returns>
    DataItemValueBase Find(EDataItem eId_);

    /// <summary>
    /// Find item which ID is equals <paramref name="id_"/>.
    /// </summary>
    /// <param name="id_">
    /// ID of item to be found.
    /// </param>
    /// <returns>
    /// found item; null if not found.
    /// </returns>
    DataItemValueBase Find(int id_);

    /// <summary>
    /// The number of children in the collection.
    /// </summary>
    int Count { get; }

    /// <summary>
    /// Access the item with a specified index.
    /// </summary>
    /// <param name="index_">
    /// Index of item to be accessed.
    /// </param>
    /// <returns>
    /// Accessed item.
    /// </returns>
    DataItem this[int index_] { get; }

    // non const methods
    void CreateValue();

    /// <summary>
    /// At first, method merge data items from <paramref name="dependencies_"/> with data items behind current data collection.<br/>
    /// Next, iterate through all items in the data collection and perform the following operation:<br/>
    /// Create the child instance for the data item with 'DataItemCreator' attribute:<br/> 
    /// If this attribute creator class type derived from 'IDataValueChecker', then check correctness of the data item using this creator. <br/>
    /// If this attribute creator class type derived from 'IMeasureUnitSet', then set measure unit string from the attribute data. <br/>
    /// If this attribute creator class type derived from 'IDataFormatValue', then Set format attribute instance for the data item value. <br/>
    /// If this attribute creator class type derived from 'IDataCreator', then in the data items value set the delegates for access to the this creator object. <br/>
    /// </summary>
    /// <param name="dependencies_"></param>
    void CreateChildren(DataItemDependencies dependencies_);
  } // interface IDataCollection
} //namespace Taldetec.Api.Data.Interfaces
