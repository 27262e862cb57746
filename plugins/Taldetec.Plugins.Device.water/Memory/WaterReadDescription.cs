/*
 * Lists the memory regions read from a water device. InitItems fills the list supplied by the base
 * collection with five RAM entries, each given as a pair of hex addresses.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Threading;
using Taldetec.Data;
using Taldetec.Data.Editors;
using Taldetec.Data.Editors.DisplayLoop;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Presentation;

namespace Taldetec.Plugins.Device.water.Memory
{
    internal class WaterReadDescription : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            // Entries are added in ascending address order, the first address of each pair is
            // below the second, and no pairs overlap. Every entry uses the same RamName() value.
            list_.Add(new ReadDescription(RamName(), 0x1812, 0x1860));
            list_.Add(new ReadDescription(RamName(), 0x18EE, 0x18F6));
            list_.Add(new ReadDescription(RamName(), 0x1C06, 0x1C42));
            list_.Add(new ReadDescription(RamName(), 0x1D32, 0x1DF8));
            list_.Add(new ReadDescription(RamName(), 0x4400, 0x44D4));
        }
    }
}
