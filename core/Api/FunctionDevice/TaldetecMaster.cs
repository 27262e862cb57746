namespace Taldetec.Api.FunctionDevice
{
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Data item ids of the device functions, under the names the device plugins give them.
    /// </summary>
    public static class TaldetecMaster
    {
        #region fields

        /// <summary>
        /// The mask of the display levels a heat meter can show (ML_ID 8575).
        /// </summary>
        public const EDataItem ID_HEAT_DISPLAYS = EDataItem.HeatDisplayLevelsMaskIR;

        #endregion
    }
}
