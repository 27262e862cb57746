/*
 * Defines labels for the heat device editor page. Each one is an ILocalizationText whose Text
 * getter calls MultiLangBase.ml_string with a fixed resource ID and an English default text. The
 * classes hold no fields, so every Text read runs the lookup again and any two instances of one
 * class behave alike. Summary classes such as EditorPageConsumptionSummary create one instance per
 * label and hand it out through interface properties.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class BatteryRestLifeTimeNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                // ID 32 of the Api set. Unlike the help and menu labels, this text has no @1
                // token, so nothing is substituted into it.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(32, "Battery warning in");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class CurrentConsumptionValueNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                // ID 33 of the Api set; EditorPageConsumptionSummary exposes this node as
                // CurrentConsumptionValue.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(33, "Current meter reading");
            }
        }

        #endregion //ILocalizationText impl.
    }

    /// <summary>
    /// The temperature and energy-flow labels use the module's own ml resource set, with IDs from
    /// 15000 upward. The general labels use Taldetec.Api.ml with low IDs.
    /// </summary>
    internal class CurrentEnergyFlowNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15004, "Current energy flow");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class CurrentFlowTemperatureNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                // IDs 15015, 15016 and 15017 run in sequence for supply, return and difference. A
                // new temperature label needs an ID that the module set does not already use.
                return MultiLangBase<ml>.ml_string(15015, "Current temperature (supply flow)");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class CurrentReturnTemperatureNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15016, "Current temperature (return flow)");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class CurrentTemperatureDifferenceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15017, "Current temperature (difference)");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class CutOffDateNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                // EditorPageConsumptionSummary serves this node as CutOffDate. Its text names the
                // next due date, while LastCutOffDateNode covers the previous cut-off.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(491, "Next due date");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class DeviceDateNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(36, "Device date");
            }
        }

        #endregion //ILocalizationText impl.
    }

    internal class DeviceNameNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                // A single label, ID 562 of the Api set, names both the device name and its
                // password.
                return MultiLangBase<Taldetec.Api.ml>.ml_string(562, "Devicename / -password");
            }
        }

        #endregion //ILocalizationText impl.
    }
}
