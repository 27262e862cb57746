/*
 * Callbacks for the changed-data search: one checks and may change a cut-off date against the
 * device's, one reports errors.
 */
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public interface ICutOffDateCorrection
    {
        bool CheckAndChangeCutOffDate(DataItemActualCutoffDateBase cutoffDateToCheck_, DataItemActualCutoffDateBase cutoffDateInDevice_);
    }

    public interface IErrorShower
    {
        bool ActionError(SearchChangedData.Errors error_);
    }
}
