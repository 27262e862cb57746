/*
 * Holds one localized text node for each field of the meter-reading values summary, including
 * caloric-only fields for the last season's maximum and minimum temperatures, their counters and
 * dates, the temperature limits and the previous cut-off date. All nodes are created once, in the
 * constructor, through InitInstance. They are reachable only through explicit interface properties
 * typed as IPropertyText. Because the constructor is protected, the class is used only as the base
 * of concrete summary nodes.
 */
using Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary
{
    public class CaloricDataMeterReadingValuesSummaryProviderNode : ICaloricDataMeterReadingValuesSummaryProviderNode
    {
        /// <summary>
        /// These four nodes back the members of the shared
        /// IDataMeterReadingValuesSummaryProviderNode interface.
        /// </summary>
        private LastCutOffValueProviderNode _lastCutOffValue;
        /// <summary>
        /// The CurrentMeterReadingValue property is backed by a
        /// CurrentConsumptionValueProviderNode.
        /// </summary>
        private CurrentConsumptionValueProviderNode _currentMeterReadingValue;
        private CutOffDateProviderNode _cutOffDate;
        private LastCutOffDateProviderNode _lastCutOffDate;

        /// <summary>
        /// These nodes back the caloric-only members of
        /// ICaloricDataMeterReadingValuesSummaryProviderNode.
        /// </summary>
        private LastSaisonMaxTempCounterProviderNode _lastSaisonMaxTempCounter;
        private LastSaisonMaxTempDateProviderNode _lastSaisonMaxTempDate;
        private LastSaisonMaxTempProviderNode _lastSaisonMaxTemp;
        private LastSaisonMinTempCounterProviderNode _lastSaisonMinTempCounter;
        private LastSaisonMinTempDateProviderNode _lastSaisonMinTempDate;
        private LastSaisonMinTempProviderNode _lastSaisonMinTemp;
        private MaxTempUpperLimitProviderNode _maxTempUpperLimit;
        private MinTempLowerLimitProviderNode _minTempLowerLimit;
        private PreviousCutOffDateProviderNode _previousCutOffDate;


        /// <summary>
        /// Explicit implementations, so these members can be reached only through a reference of
        /// the interface type. Each concrete node type must therefore convert to IPropertyText.
        /// </summary>
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.LastCutOffValue { get { return _lastCutOffValue; } }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.CurrentMeterReadingValue { get { return _currentMeterReadingValue; } }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.CutOffDate { get { return _cutOffDate; } }
        IPropertyText IDataMeterReadingValuesSummaryProviderNode.LastCutOffDate { get { return _lastCutOffDate; } }

        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMaxTempCounter { get { return _lastSaisonMaxTempCounter; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMaxTempDate { get { return _lastSaisonMaxTempDate; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMaxTemp { get { return _lastSaisonMaxTemp; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMinTempCounter { get { return _lastSaisonMinTempCounter; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMinTempDate { get { return _lastSaisonMinTempDate; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.LastSaisonMinTemp { get { return _lastSaisonMinTemp; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.MaxTempUpperLimit { get { return _maxTempUpperLimit; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.MinTempLowerLimit { get { return _minTempLowerLimit; } }
        IPropertyText ICaloricDataMeterReadingValuesSummaryProviderNode.PreviousCutOffDate { get { return _previousCutOffDate; } }

        /// <summary>
        /// In C# the base constructor body runs before a subclass constructor body, so all nodes
        /// here exist by the time a subclass initialises its own fields.
        /// </summary>
        protected CaloricDataMeterReadingValuesSummaryProviderNode()
        {
            InitInstance(); ;
        }

        /// <summary>
        /// Once this has run, every interface property of the class returns a newly created node.
        /// </summary>
        private void InitInstance()
        {
            _lastCutOffValue = new LastCutOffValueProviderNode();
            _currentMeterReadingValue = new CurrentConsumptionValueProviderNode();
            _cutOffDate = new CutOffDateProviderNode();
            _lastCutOffDate = new LastCutOffDateProviderNode();
            _lastSaisonMaxTemp = new LastSaisonMaxTempProviderNode();
            _lastSaisonMaxTempCounter = new LastSaisonMaxTempCounterProviderNode();
            _lastSaisonMaxTempDate = new LastSaisonMaxTempDateProviderNode();
            _lastSaisonMinTemp = new LastSaisonMinTempProviderNode();
            _lastSaisonMinTemp = new LastSaisonMinTempProviderNode();
            _lastSaisonMinTempCounter = new LastSaisonMinTempCounterProviderNode();
            _lastSaisonMinTempDate = new LastSaisonMinTempDateProviderNode();
            _maxTempUpperLimit = new MaxTempUpperLimitProviderNode();
            _minTempLowerLimit = new MinTempLowerLimitProviderNode();
            _previousCutOffDate = new PreviousCutOffDateProviderNode();
        }
    }
}
