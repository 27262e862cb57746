using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages.Interfaces;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NotCompatibleCloneDevice locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNotCompatibleCloneDeviceProviderNode : IErrorMessageNotCompatibleCloneDeviceProviderNode, IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        public string Text
        {
            // Public members serve both the clone specific interface and the plain text interface
            // through one implementation.
            get
            {
                // (@1) is left in place; callers are expected to put in one of the reason texts
                // below or remove the marker.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneDeviceNotCompatible, "The device is not compatible with the parameter data. (@1)");
            }
        }

        #endregion IPropertyText Members

        #region IErrorMessageNotCompatibleCloneDeviceProviderNode Members

        /// <summary>
        /// Target device is no dual sensor system
        /// </summary>
        public string DualSensorMustBeAllowed
        {
            get
            {
                // Like the other reasons here, this keeps its {99} marker, which the caller must
                // replace before display.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneDualSensorMustBeAllowed, "Different sensor systems.{99}The target device is no dual sensor system.");
            }
        }

        /// <summary>
        /// Parameter data are for devices without radio system
        /// </summary>
        public string ExpectedDeviceWithWirelessSupport
        {
            get
            {
                // Covers parameter data without a radio system being applied to a device that has
                // one; the next property covers the reverse case.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneExpectedDeviceWithWirelessSupport, "Different radio systems.{99}The parameter data are for devices without radio system.");
            }
        }

        /// <summary>
        /// Target device has no radio system
        /// </summary>
        public string NotPossibleToEnableWirelessMode
        {
            get
            {
                // Covers parameter data that need a radio system while the target device has none.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneNotPossibleToEnableWirelessMode, "Different radio systems.{99}The target device has no radio system.");
            }
        }

        /// <summary>
        /// Device algorithm differs from the parameter data
        /// </summary>
        public string NotCompatibleAlgorithm
        {
            get
            {
                // The algorithm names in the default text are shown literally and are not filled
                // in from the device.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneNotCompatibleAlgorithm, "The metering device's algorithm (202/WHE3/WHE4) is different to the parameter data.");
            }
        }

        /// <summary>
        /// Far sensor setting differs from the parameter data
        /// </summary>
        public string NotIdenticalFarSensorSetting
        {
            get
            {
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_NotIdenticalFarSensorSetting, "The device's far sensor setting is different to the parameter data.");
            }
        }

        /// <summary>
        /// Radio systems are different
        /// </summary>
        public string RadioSystemIsIncompatible
        {
            get
            {
                // A plain reason with no marker, so it can be shown without any replacement.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneRadioSystemIsIncompatible, "Different radio systems.");
            }
        }

        /// <summary>
        /// Radio mode cannot be changed
        /// </summary>
        public string RadioSystemIsNotChangeable
        {
            get
            {
                // Covers only the change from AMR to walk-by, as its text says.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneRadioSystemIsNotChangeable, "The device's radio mode cannot be changed from AMR to walk-by.");
            }
        }

        /// <summary>
        /// Summer metering setting differs from the parameter data
        /// </summary>
        public string NotCompatibleSummerWinterSettings
        {
            get
            {
                // Carries no marker, so no replacement is needed before display.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_CloneNotCompatibleSummerWinterSettings, "The device's summer metering setting is different to the parameter data.");
            }
        }

        #endregion IErrorMessageNotCompatibleCloneDeviceProviderNode Members
    }
}
