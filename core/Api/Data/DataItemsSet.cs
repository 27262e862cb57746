/*
 * Provides shared behaviour for collections of data items: flagging items for write, clearing
 * write state, dumping item values to a debug log, switching clone mode, refreshing UI
 * dependencies and value checkers, and validating single values through their type converters.
 * Cloning relies on the abstract CreateCompatibleSet factory for an empty set of the same kind. It
 * then rebuilds bit items inside their owning integer containers, so each bit in the clone is the
 * one held by the cloned container. Finally it re-links children and parents and calls
 * UpdateItems. The optional DataItemDependencies object is copied into each clone.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Data
{
    // Class provides general logic for all data items sections, such as
    // selection of dependent on other items.  
    //
    [Serializable]
    [TypeConverter(typeof(Converters.DialogDataItemsConverter))]
    public abstract class DataItemsSet : DataItemCollection
    {

        /// <summary>
        /// Derived sets return a new set of their own type; Clone calls this with false and then
        /// adds every cloned item itself.
        /// </summary>
        public abstract DataItemsSet CreateCompatibleSet(bool initFill_);

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemsSet));

        // color of EDIT fields in MP dialog should be standard

        private readonly Color _mpEditItemColor = OemSettings.TextColorStandard;

        /// <summary>
        /// Optional dependency description, null unless assigned; Clone copies it into the clone
        /// through the DataItemDependencies copy constructor.
        /// </summary>
        private DataItemDependencies _dataItemDependencies = null;

        /// <summary>
        /// Every set is created with the general collection id EDataItem.DataCollectionGeneral.
        /// </summary>
        protected DataItemsSet()
            :
            base(Data.DataItems.EDataItem.DataCollectionGeneral, true, null)
        {
        }

        /// <summary>
        /// Resets the write state of each item; null slots in ItemsList are skipped here, as in
        /// every loop of this class.
        /// </summary>
        public void ClearWriteStateOfAllItems()
        {
            foreach (DataItem it in ItemsList)
            {
                if (it != null)
                {
                    it.ClearItemWriteState();
                }
            }
        }

        // write all non-zero, editable data items to the trace log.
        public void DumpDataToLog(ILogger log_, string headerText_)
        {
            // Returns before any attribute lookups or string building when debug logging is off,
            // so the dump costs nothing in normal runs.
            if (! log_.IsDebugEnabled)
            {
                return;
            }

            // insert header in log.
            string hdr = String.Format("----- {0} (count={1}) ", headerText_, ItemsList.Count);

            hdr = hdr.Expand(60, '-');

            log_.Debug(hdr);
                    

            foreach (DataItem it in ItemsList)
            {
                if (it == null)
                {
                    continue;
                }

                // determine name of the section where item is stored

                string utag = String.Empty;

                // The write-state tag uses a UseWriteStateAttribute on the item if present, so
                // attribute state A and item state B give "A-B". Without the attribute, only a
                // non-zero item state is shown, as "null-B".
                AttributeCollection attributesInfo = TypeDescriptor.GetAttributes(it);
                UseWriteStateAttribute aWriteState = attributesInfo[typeof(UseWriteStateAttribute)] as UseWriteStateAttribute;
                if (aWriteState != null)
                {
                    utag = String.Format("{0}-{1}", aWriteState.WriteState, it.WriteState);
                }
                else
                {
                    if (it.WriteState != 0)
                    {
                        utag = String.Format("null-{0}", it.WriteState);
                    }
                }


                // determine modified flag

                string isModified = String.Empty;

                // Only value items (DataItemValueBase) carry Modified, Value and InitValue; for
                // other items the value columns keep the placeholders "actValue" and "initValue".
                DataItemValueBase itemStr = it as DataItemValueBase;
                if (itemStr != null)
                {
                    bool isMod = itemStr.Modified;
                    if (isMod)
                    {
                        isModified = "modified";
                    }
                }


                string isChecked = String.Empty;

                if (it.Checked)
                {
                    isChecked = "checked";
                }

                string isMustBeWritten = String.Empty;

                if (it.MustBeWritten())
                {
                    isMustBeWritten = "write mode";
                }

                string aValue = "actValue";
                string iValue = "initValue";

                // if everything is ok - output stored data
                if (itemStr != null)
                {
                    object data = itemStr.Value;
                    if (data != null)
                    {
                        // Integer container values are logged as hex with at least two digits, so
                        // 10 becomes "0x0A" and 300 becomes "0x12C"; the cast expects Value to
                        // hold a boxed int.
                        if (it is DataItemContainerInteger)
                        {
                            aValue = "0x" + ((int)data).ToString("X2");
                        }
                        else
                        {
                            aValue = data.ToString();
                        }
                    }


                    object iniData = itemStr.InitValue;
                    if (iniData != null)
                    {
                        if (it is DataItemContainerInteger)
                        {
                            iValue = "0x" + ((int)iniData).ToString("X2");
                        }
                        else
                        {
                            iValue = iniData.ToString();
                        }
                    }
                }

                // Writes one semicolon-separated line per item: enum name, numeric id as
                // four-digit hex, type name, init value, actual value in parentheses, then the
                // write-mode, checked and modified flags and the write-state tag. A flag that is
                // not set leaves an empty field.
                log_.DebugFormat("id {0}=0x{1:X04};{2} = {3}({4});{5};{6};{7};{8}", it.Id.GetEnumName(true), it.Id.ToUInt32(true, 0u), it.GetType().Name, iValue, aValue, isMustBeWritten, isChecked, isModified, utag);
            }

        }
        /// <summary>
        /// The base set always reports Ok; derived sets can override this to report an
        /// identification error.
        /// </summary>
        public virtual ECheckIdentErrors ValidState() 
        {
            return ECheckIdentErrors.Ok;
        }

        /// <summary>
        /// Sets Checked on every item unless IsUIState reports ReadOnly or DisableItemAutoMark for
        /// it; IsUIState decides how the combined flags are matched.
        /// </summary>
        protected void MarkItemsForWrite()
        {
            foreach (DataItem di in ItemsList)
            {
                if (di == null)
                {
                    continue;
                }

                if (di.IsUIState(DataItem.EUiState.ReadOnly | DataItem.EUiState.DisableItemAutoMark))
                {
                    continue;
                }

                di.Checked = true;
            }
        }

        /// <summary>
        /// Clears Checked on every item, including the read-only ones that MarkItemsForWrite leaves
        /// alone.
        /// </summary>
        protected void ClearItemsWriteFlag()
        {
            foreach (DataItem di in ItemsList)
            {
                if (di == null)
                {
                    continue;
                }

                di.Checked = false;
            }
        }

        /// <summary>
        /// Passes the standard text colour and the flag to each item, then sets CloneDeviceMode on
        /// the set itself, so the set and its items are switched together.
        /// </summary>
        protected void SetCloneMode(bool set_)
        {
            foreach (DataItem di in ItemsList)
            {
                if (di == null)
                {
                    continue;
                }

                di.SetCloneMode(_mpEditItemColor, set_);
            }

            SetUIState(DataItem.EUiState.CloneDeviceMode, set_);
        }

        public void TraceItemId()
        {
            foreach (DataItem di in ItemsList)
            {
                if (di == null)
                {
                    continue;
                }

                // RuntimeHelpers.GetHashCode gives the identity hash and ignores any override, so
                // distinct item objects with equal values can be told apart in the trace; a
                // trailing "*" marks a modified value item.
                int id = RuntimeHelpers.GetHashCode(di);

                string name = String.Format("{0} - {1}", di.Name, id);

                DataItemValueBase dz = di as DataItemValueBase;
                if ((dz != null) && (dz.Modified))
                {
                    name += "*";
                }

                // Each line goes both to the System.Diagnostics trace listeners and to the class
                // logger.
                Trace.WriteLine(name);
                _log.Debug(name);
            }
        }

        /// <summary>
        /// Recomputes UI dependencies and referenced value checkers for each item; Clone calls this
        /// last, after the parent links are rebuilt.
        /// </summary>
        public void UpdateItems()
        {
            foreach (DataItem it in ItemsList)
            {
                if (it == null)
                {
                    continue;
                }

                it.UpdateUiDependency(false);
                it.UpdateReferencedValueCheckers();
            }
        }

        /// <summary>
        /// Builds the clone item by item in ItemsList order. A value item with an Owner is a bit of
        /// an integer container. If the clone already holds that owner (matched by id), the bit is
        /// taken from it, falling back to the id in a RelatedToAttribute. Otherwise the source
        /// owner is cloned and added, and the bit is taken from that copy. Ownerless integer
        /// containers that are already present are skipped, so each container appears once. All
        /// other items are cloned directly.
        /// </summary>
        protected override object Clone(int cloneLevel_)
        {
            DataItemsSet clone = CreateCompatibleSet(false);

            // create clone of dependencies

            if (DataItemDependencies != null)
            {
                clone.DataItemDependencies = new DataItemDependencies(DataItemDependencies);
            }

            foreach (DataItem di in ItemsList)
            {
                if (di == null)
                {
                    continue;
                }

                DataItem xit = null;
                DataItem owner = null;


                // get bit item and containing integer or string
                DataItemValueBase dib = di as DataItemValueBase;
                if (dib != null)
                {
                    if (dib.Owner != null)
                    {
                        // try to get the owner of the bits by id (from initial set)
                        EDataItem oid = dib.Owner.Id;
                        // The owner is looked up in the clone first, so several bits of one
                        // container share the container cloned for the first of them.
                        owner = clone.Find(oid); // find new 

                        DataItemContainerInteger iOwner = owner as DataItemContainerInteger;
                        if (iOwner != null)
                        {
                            // get bit item from integer item
                            xit = iOwner.Find(di.Id);
                            if (xit == null)
                            {
                                // check if i have relation attribute and find bit value item again
                                AttributeCollection attributesInfo = TypeDescriptor.GetAttributes(dib);
                                RelatedToAttribute aRelation = attributesInfo[typeof(RelatedToAttribute)] as RelatedToAttribute;
                                if (aRelation != null)
                                {
                                    xit = iOwner.Find(aRelation.ID);
                                }
                            }
                        }
                        else
                        {
                            // create clone of the bit collection
                            owner = Find(oid); // find initial value
                            // The owner is not yet in the clone, so the source owner is cloned
                            // whole with CloneMode and added. Later bits of the same owner then
                            // take the branch above.
                            DataItemContainerInteger oVal = owner as DataItemContainerInteger;
                            if (oVal != null)
                            {
                                iOwner = oVal.Clone(CloneMode) as DataItemContainerInteger;
                                if (iOwner != null)
                                {
                                    clone.Add(iOwner);
                                    // get bit item from cloned integer item
                                    xit = iOwner.Find(di.Id);
                                }
                            }
                            else
                            {
                                // An owner that is itself a DataItemsSet yields no item for this
                                // bit. Any other owner kind, or an owner id missing from the
                                // source set, throws ApplicationException and aborts the clone.
                                if (owner is DataItemsSet)
                                {
                                    // I have no owner of the bit
                                    continue;
                                }
                                else
                                {
                                    throw new ApplicationException("Try to clone bit without bits owner");
                                }
                            }
                        }
                    }
                    else
                    {
                        // An integer container may already be in the clone when one of its bits came first.
                        if (!(di is DataItemContainerInteger) || clone.Find(di.Id) == null)
                        {
                            xit = (DataItem)dib.Clone(CloneMode);
                        }
                    }

                }
                else
                {
                    xit = (DataItem)di.Clone(CloneMode);
                }





                // Bits taken from a cloned container are also added to the clone as items, as they
                // are in the source list. xit stays null when a bit cannot be found or its
                // container is already present.
                if (xit != null)
                {
                    clone.Add(xit);
                }
            }

            // create children and parents
            clone.UpdateChildrenParents(true);
            // Runs after UpdateChildrenParents, so dependency and checker updates work on the
            // rebuilt parent and child links.
            clone.UpdateItems();
            return clone;
        }

        /// <summary>
        /// Copies write state from the source items into the items of this set with the same id. An
        /// unmatched source item that has a RelatedToAttribute updates the related item instead;
        /// any other unmatched item is ignored. A null source does nothing.
        /// </summary>
        public void UpdateWriteState(DataItemsSet source_)
        {
            if (source_ == null)
            {
                return;
            }
            // Go over to source items. If found on target device - update it write state as target item.
            foreach (DataItem di in source_.Items)
            {
                if (di == null)
                {
                    continue;
                }

                // Check if found in the target.
                DataItem tgItem = Find(di.Id);
                if (tgItem != null)
                {
                    // If found - update source item write state.
                    tgItem.UpdateWriteState(di);
                }
                else
                {
                    AttributeCollection attributesInfo = TypeDescriptor.GetAttributes(di);
                    RelatedToAttribute aRelation = attributesInfo[typeof(RelatedToAttribute)] as RelatedToAttribute;
                    if (aRelation != null)
                    {
                        DataItem related = Find(aRelation.ID);
                        if (related != null)
                        {
                            related.UpdateWriteState(di);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the item is non-null, reports Valid, and its converter's IsValid
        /// call does not throw; only an exception from IsValid counts as failure here. An invalid
        /// item, or an exception, sets evArgs_.Cancel, and an exception also marks the item
        /// erroneous with its message. A null item returns false without cancelling.
        /// </summary>
        protected bool ValidateSingleItem(System.ComponentModel.CancelEventArgs evArgs_, DataItemValueBase diValue_)
        {
            bool isValid = false;
            if (diValue_ != null)
            {
                if (!diValue_.Valid)
                {
                    evArgs_.Cancel = true;
                    _log.DebugFormat("Invalid: {0}, {1}, i={2}, v={3}", diValue_.Name, diValue_.TranslatedName, diValue_.InitValue, diValue_.Value);
                    return false;
                }

                TypeConverter svc = TypeDescriptor.GetConverter(diValue_);
                try
                {
                    DataItemValidationContext validationContext = new DataItemValidationContext(diValue_);
                    svc.IsValid(validationContext, diValue_.Value);

                    isValid = true;
                }
                catch (System.Exception exc_)
                {
                    diValue_.MarkErroneous(exc_.Message);

                    evArgs_.Cancel = true;
                }
            }

            return isValid;
        }

        public DataItemDependencies DataItemDependencies
        {
            get
            {
                return _dataItemDependencies;
            }
            set
            {
                _dataItemDependencies = value;
            }
        }

        /// <summary>
        /// Finds value item eId_ in the channel collection that cmpItem_ belongs to. The channel
        /// number comes from a DataItemsChannel parent, or else from cmpItem_ itself as
        /// IDataChannel. Channel 2, for example, looks in ChannelData0 + 2. Null is returned when
        /// no channel is found, or when that collection or item is absent; cmpItem_ itself must not
        /// be null.
        /// </summary>
        public DataItemValueBase GetCompareItemFromChannel(DataItem cmpItem_, EDataItem eId_)
        {
            DataItemValueBase dib = null;
            int ci = -1;
            if (cmpItem_.Parent != null)
            {
                DataItemsChannel cp = cmpItem_.Parent as DataItemsChannel;
                if (cp != null)
                {
                    ci = cp.Channel;
                }
            }

            if (ci < 0)
            {
                IDataChannel dc = cmpItem_ as IDataChannel;
                if (dc != null)
                {
                    ci = dc.ChannelNumber;
                }
            }

            if (ci >= 0)
            {
                // first try to get item from channel collection
                EDataItem ch = EDataItem.ChannelData0 + ci;
                DataItemsChannel cp = Find(ch) as DataItemsChannel;
                if (cp != null)
                {
                    DataItemValueBase fit = cp.Find(eId_);
                    if (fit != null)
                    {
                        dib = fit;
                    }
                }
            }

            return dib;
        }


    }
}
