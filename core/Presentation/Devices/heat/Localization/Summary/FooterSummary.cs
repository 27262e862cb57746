/*
 * Holds three localization text nodes, for the read, parameter and close footer entries. Each node
 * is created once per instance and returned unchanged through an explicit IFooterSummary property,
 * so it is reachable only through that interface.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class FooterSummary : BaseProviderSummary, IFooterSummary
	{
		#region Nodes

        private readonly ILocalizationText _readDevice = new ReadDeviceNode();
        private readonly ILocalizationText _paramDevice = new ParamDeviceNode();
        private readonly ILocalizationText _closeView = new CloseNode();
		#endregion
		#region Interface IFooterSummary

		ILocalizationText IFooterSummary.ReadDevice
		{
			get { return _readDevice; }
		}
		ILocalizationText IFooterSummary.ParamDevice
		{
			get { return _paramDevice; }
		}
        ILocalizationText IFooterSummary.CloseView
        {
            get { return _closeView; }
        }
		#endregion
		#region Constructors

		/// <summary>
		/// Nothing is set up here beyond the base constructor; all nodes come from the field
		/// initializers.
		/// </summary>
		public FooterSummary()
			: base()
		{
		}
		#endregion
	}
}
