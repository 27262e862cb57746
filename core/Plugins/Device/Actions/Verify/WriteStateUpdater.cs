/*
 * Records a write outcome on a data item in two places: a UseWriteStateAttribute seen through
 * TypeDescriptor, and the item's WriteState property. An attribute already present has its state
 * and tooltip overwritten. Otherwise a new attribute is attached to this item instance. WriteState
 * is then derived from the same state value.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    public class WriteStateUpdater
    {
        public static void UpdateWriteState(DataItem dataItem_, UseWriteStateAttribute.EWriteState writeState_, string tooltip_)
        {
            var allAttribs = TypeDescriptor.GetAttributes(dataItem_);
            UseWriteStateAttribute attrib = allAttribs[typeof (UseWriteStateAttribute)] as UseWriteStateAttribute;
            if (attrib == null)
            {
                Attribute[] attribs = { new UseWriteStateAttribute(writeState_, tooltip_) };
                // TypeDescriptor.AddAttributes with an object attaches the attribute to that
                // instance only, not to its type.
                TypeDescriptor.AddAttributes(dataItem_, attribs);
            }
            else
            {
                attrib.WriteState = writeState_;
                attrib.Tooltip = tooltip_;
            }

            // Set on every call, whichever branch above ran, so both places always show the same
            // outcome.
            dataItem_.WriteState = DataItem.AttribToWriteState(writeState_);

        }
    }
}
