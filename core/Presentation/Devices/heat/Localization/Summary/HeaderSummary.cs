/*
 * Holds one localization text node for the serial number entry, created once per instance. The
 * property is public rather than explicit, so it can be reached on the class itself as well as
 * through IHeaderSummary.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class HeaderSummary : BaseProviderSummary, IHeaderSummary
	{
		#region Nodes

        private readonly ILocalizationText serialNumber = new SerialNumberNode();
		#endregion
		#region Interface IHeaderSummary

		public ILocalizationText SerialNumber
		{
			get { return serialNumber; }
		}
		#endregion
		#region Constructors

		public HeaderSummary()
			: base()
		{
		}
		#endregion

	}
}
