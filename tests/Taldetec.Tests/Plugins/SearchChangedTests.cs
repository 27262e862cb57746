namespace Taldetec.Tests.Plugins
{
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Plugins.Device.Actions.SearchChanged;
    using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;
    using Taldetec.Tests.Api;
    using Xunit;

    /// <summary>
    /// The search for changed data picks what of the set meant for a device has to be written,
    /// comparing it with the set read from the device.
    /// </summary>
    public class SearchChangedTests
    {
        private sealed class Handlers : IErrorShower, ICutOffDateCorrection
        {
            public bool ActionError(SearchChangedData.Errors error_)
            {
                return false;
            }

            public bool CheckAndChangeCutOffDate(DataItemActualCutoffDateBase cutoffDateToCheck_, DataItemActualCutoffDateBase cutoffDateInDevice_)
            {
                return true;
            }
        }

        // A walk-by only radio configuration (bit 3 set: S-mode, clear: C-mode) of a device that
        // can send in C-mode, so it holds a second value.
        private static TestSet RadioSet(int rfConfig_)
        {
            var set = new TestSet();
            var rf = new DataItemRFConfigurationR(set.ItemCollection, rfConfig_, true, null);
            rf.ItemValue2 = rfConfig_;
            set.Add(rf);
            rf.CreateChildren();
            return set;
        }

        [Fact]
        public void A_radio_mode_changed_from_the_read_one_also_writes_the_walk_by_mode()
        {
            TestSet read = RadioSet(0x03);
            TestSet compareWith = RadioSet(0x0B);
            compareWith.Find(EDataItem.RFCONFIGURATION_R).Checked = true;
            DataItem walkBy = compareWith.Find(EDataItem.RF_MonthlyWalkByModeBit);
            Assert.False(walkBy.Checked);

            var data = new ScdDataToCompare { ReadData = read, CompareWithData = compareWith };
            var result = new ScdResultData();
            var handlers = new Handlers();
            var searcher = new ScdSearcher(data, result, new ScdResultAdder(handlers, result, false), new ScdLogger(), handlers);

            Assert.True(searcher.DoSearchForChangedData());
            Assert.True(walkBy.Checked);
            Assert.NotNull(result.Result.Find(EDataItem.RF_MonthlyWalkByModeBit));
        }
    }
}
