/*
 * Supplies the not-compatible clone device message. Its own Text comes from IPropertyText, and a
 * plain string is given for each reason: dual sensor, algorithm, wireless support and mode, far
 * sensor, radio system and summer/winter settings.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages.Interfaces
{

    public interface IErrorMessageNotCompatibleCloneDeviceProviderNode : IPropertyText
    {
        string DualSensorMustBeAllowed { get; }
        string NotCompatibleAlgorithm { get; }
        string ExpectedDeviceWithWirelessSupport { get; }
        string NotPossibleToEnableWirelessMode { get; }
        string NotIdenticalFarSensorSetting { get; }
        string RadioSystemIsIncompatible { get; }
        string RadioSystemIsNotChangeable { get; }
        string NotCompatibleSummerWinterSettings { get; }
    }
 }
