/*
 * Prepares empty result sets and the compare data's lookup maps, then walks the items with a new
 * item-set comparer and returns its outcome. The compare data, result data and adder come from the
 * caller and are shared, so results collect in those objects. False means the walk stopped at an
 * item that could not be matched with the read data.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Core;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Logging;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    /// <summary>
    /// Builds empty result sets and maps, then runs the item comparison.
    /// </summary>
    public class ScdSearcher
    {
        readonly ScdDataToCompare _dataToCompare;
        readonly ScdResultData _resultData;
        readonly ScdResultAdder _resultAdder;

        readonly ScdLogger _logger;
        readonly IErrorShower _errorShower;
        public ScdSearcher(ScdDataToCompare dataToCompare_, ScdResultData resultData_
            , ScdResultAdder resultAdder_
            , ScdLogger logger_, IErrorShower errorShower_)
        {
            _dataToCompare = dataToCompare_;
            _resultData = resultData_;
            _resultAdder = resultAdder_;
            _logger = logger_;
            _errorShower = errorShower_;
        }

        public bool DoSearchForChangedData()
        {
            PrepareData();
            bool ret = CompareData();

            return ret;
        }

        private void PrepareData()
        {
            // Result sets must exist before the maps are built and the comparer adds into them.
            _resultData.CreateEmptyResultSets(_dataToCompare);

            // The comparer looks items up in ReadMap and CompareWithMap, so these maps must be
            // built before CompareData runs.
            _dataToCompare.CreateMaps();
        }

        private bool CompareData()
        {
            // Each search builds its own comparer over the same shared objects.
            ScdItemSetComparer comparer = new ScdItemSetComparer(_errorShower, _resultAdder, _dataToCompare);
            bool ret = comparer.CompareTwoSets();
            return ret;
        }
    }
}
