/*
 * Builds the two id-keyed maps that a search-changed comparison works on: one from the data read
 * from the device and one from the data to compare with. ReadData and CompareWithData must both be
 * set before CreateMaps is called. CreateMaps first records whether the radio mode differs between
 * the two sets. When it does, SwapValues is called on each value item of the read set while that
 * set is mapped. Only items that are DataItemValueBase are mapped, and each call replaces both
 * maps with new dictionaries.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdDataToCompare
    {
        public DataItemsSet ReadData { get; set; }
        public DataItemsSet CompareWithData { get; set; }

        public Dictionary<EDataItem, DataItemValueBase> ReadMap { get; set; }
        public Dictionary<EDataItem, DataItemValueBase> CompareWithMap { get; set; }

        /// <summary>
        /// Whether the radio mode differed between the two sets when the maps were built.
        /// </summary>
        public bool RadioModeChanged { get; private set; }

        public void CreateMaps()
        {
            // Has to be computed before BuildReadMap, which swaps values in the read items
            // themselves; it is kept for the comparison, as the swapped items would no longer
            // show the change.
            RadioModeChanged = HasRadioModeChanged();

            ReadMap = BuildReadMap(RadioModeChanged);
            CompareWithMap = BuildCompareWithMap();
        }

        private Dictionary<EDataItem, DataItemValueBase> BuildReadMap(bool hasRadioModeChanged_)
        {
            var map = new Dictionary<EDataItem, DataItemValueBase>();
            
            // Dependency handling on the read set is switched off while values may be swapped, and
            // switched back on after the loop.
            ReadData.IgnoreDependencies = true;
            foreach (DataItem dataItem in ReadData.Items)
            {
                var dataItemValue = dataItem as DataItemValueBase;
                if (dataItemValue == null) continue;

                if(hasRadioModeChanged_)
                {
                    // This changes the items inside ReadData itself, not copies, so the swap is
                    // visible to every other user of that set.
                    dataItemValue.SwapValues();
                }

                // If two items share an id, the later one in the set replaces the earlier one in
                // the map.
                map[dataItem.Id] = dataItemValue;
            }
            ReadData.IgnoreDependencies = false;

            return map;
        }

        private Dictionary<EDataItem, DataItemValueBase> BuildCompareWithMap()
        {

            var map = new Dictionary<EDataItem, DataItemValueBase>();

            foreach (DataItem dataItem in CompareWithData.Items)
            {
                var dataItemValue = dataItem as DataItemValueBase;
                if(dataItemValue != null)
                {
                    map[dataItem.Id] = dataItemValue;
                }
            }

            return map;
        }

        /// <summary>
        /// Public and usable on its own; it reads IsRadioModeC on both sets, so neither may be
        /// null.
        /// </summary>
        public bool HasRadioModeChanged()
        {
            var modeC = ReadData.IsRadioModeC();
            var compareWithModeC = CompareWithData.IsRadioModeC();
            bool hasRadioModeChanged = modeC != compareWithModeC;

            return hasRadioModeChanged;
        }
    }
}
