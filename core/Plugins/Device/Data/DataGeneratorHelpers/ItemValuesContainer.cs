/*
 * Pairs one data item with the M-Bus values collected for it, and answers whether any of those
 * values comes from RAM or from a telegram. Both flags rescan the list on every access. The static
 * helper flattens the RAM values of many containers into one list.
 */
using System.Collections.Generic;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Plugins.Device.Data.DataGeneratorHelpers
{
    public class ItemValuesContainer
    {
        public DataItem DataItem { get; private set; }
        /// <summary>
        /// Starts as an empty list with capacity 5. It has a public setter, so it can be replaced
        /// or set to null; both flags then report false.
        /// </summary>
        public List<MbusValue> MBusValues { get; set; }

        public bool HasRamValue => CheckIfHasRamValue();

        public bool HasTelegramValue => CheckIfHasTelegramValue();

        public ItemValuesContainer()
        {
            InitInstance();
        }

        public ItemValuesContainer(DataItem dataItem_)
        {
            InitInstance();
            DataItem = dataItem_;
        }

        private void InitInstance()
        {
            DataItem = null;
            MBusValues = new List<MbusValue>(5);
        }

        private bool CheckIfHasRamValue()
        {
            // A null or empty list counts as having no RAM value, so the property never throws on
            // it.
            if (MBusValues == null || MBusValues.Count == 0)
                return false;

            foreach (var mbusValue in MBusValues)
            {
                if (mbusValue.IsRamValue)
                {
                    return true;
                }
            }
            return false;
        }
        

        private bool CheckIfHasTelegramValue()
        {
            if (MBusValues == null || MBusValues.Count == 0)
                return false;

            foreach (var mbusValue in MBusValues)
            {
                if (mbusValue.IsTelegramValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps container order and then value order. It needs a non-null list whose containers
        /// each hold a non-null MBusValues list. Containers without RAM values add nothing, so the
        /// result can be empty.
        /// </summary>
        public static List<MbusValue> GetRamItemsFromContainer(List<ItemValuesContainer> itemValuesContainer_)
        {
            var resultMbusValuesList = new List<MbusValue>(100);
            foreach (var valContainer in itemValuesContainer_)
            {
                foreach (var mbusValue in valContainer.MBusValues)
                {
                    if (mbusValue.IsRamValue)
                    {
                        resultMbusValuesList.Add(mbusValue);
                    }
                }
            }
            return resultMbusValuesList;
        }
    }
}
