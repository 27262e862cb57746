using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Common.Design.Base.View.Properties
{
    /// <summary>
    /// The device actions a device view raises (read out, configure, multi-configure, reset error
    /// status, default parameters, installation telegrams) and its closing, under one name.
    /// </summary>
    public interface IPropertyActionSummary : IPropertyViewClosing,
                                              IPropertyActionReadOut,
                                              IPropertyActionConfiguring,
                                              IPropertyActionMultiConfiguring,
                                              IPropertyActionResetErrorStatus,
                                              IPropertyActionConfigureDefaultParameters,
                                              IPropertyActionSendInstallationTelegrams
    {
    }
}
