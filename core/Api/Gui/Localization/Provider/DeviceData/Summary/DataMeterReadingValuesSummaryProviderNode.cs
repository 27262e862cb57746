/*
 * Holds the four text nodes for the consumption values summary: the last cut-off value and date,
 * the current reading and the cut-off date. The constructor calls InitInstance to create them.
 * Explicit interface getters return them unchanged, so they can be reached only through
 * IDataMeterReadingValuesSummaryProviderNode.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataMeterReadingValuesSummaryProviderNode : IDataMeterReadingValuesSummaryProviderNode
    {
        private LastCutOffValueProviderNode _lastCutOffValue;
        /// <summary>
        /// The current reading entry is backed by CurrentConsumptionValueProviderNode, so its
        /// wording comes from that node type and not from the field name.
        /// </summary>
        private CurrentConsumptionValueProviderNode _currentMeterReadingValue;
        private CutOffDateProviderNode _cutOffDate;
        private LastCutOffDateProviderNode _lastCutOffDate;

        IPropertyText IDataMeterReadingValuesSummaryProviderNode.LastCutOffValue
        {
            get { return _lastCutOffValue; }
        }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.CurrentMeterReadingValue
        {
            get { return _currentMeterReadingValue; }
        }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.CutOffDate
        {
            get{return _cutOffDate;}
        }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.LastCutOffDate
        {
            get { return _lastCutOffDate; }
        }

        public DataMeterReadingValuesSummaryProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Each field is set once here and never reassigned afterwards.
        /// </summary>
        private void InitInstance()
        {
            _lastCutOffValue = new LastCutOffValueProviderNode();
            _currentMeterReadingValue = new CurrentConsumptionValueProviderNode();
            _cutOffDate = new CutOffDateProviderNode();
            _lastCutOffDate = new LastCutOffDateProviderNode();
        }
    }
}
