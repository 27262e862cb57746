/*
 * Holds the two output sets of a search, both created empty and compatible with the compare-with
 * set, with dependency handling turned off. Result receives every added item; ResultTemp receives
 * only items that differ from the device.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdResultData
    {
        public DataItemsSet Result  { get; set; }
        public DataItemsSet ResultTemp  { get; set; }

        public void CreateEmptyResultSets(ScdDataToCompare dataToCompare_)
        {
            Result = dataToCompare_.CompareWithData.CreateCompatibleSet(true);
            ResultTemp = dataToCompare_.CompareWithData.CreateCompatibleSet(true);

            Result.IgnoreDependencies = true;
            ResultTemp.IgnoreDependencies = true;
        }
    }
}
