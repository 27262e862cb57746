/*
 * Holds the localization text nodes for the menu strip: an action entry, the read and parameter
 * device entries, and three help entries for content, index and search. Each node is created once
 * per instance and returned unchanged through an explicit IMenuStripSummary property. The same
 * object is handed out on every access, and the entries are visible only through that interface.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class MenuStripSummary : BaseProviderSummary, IMenuStripSummary
	{
		#region Nodes

        private readonly ILocalizationText _action = new ActionNode();
        /// <summary>
        /// This uses the same node type as the footer's read entry, but it is a separate instance.
        /// </summary>
        private readonly ILocalizationText _readDevice = new ReadDeviceNode();
        private readonly ILocalizationText _paramDevice = new ParamDeviceNode();
        private readonly ILocalizationText _helpContentDevice = new HelpContentDeviceNode();
        private readonly ILocalizationText _helpIndexDevice = new HelpIndexDeviceNode();
        private readonly ILocalizationText _helpSearchDevice = new HelpSearchDeviceNode();
		#endregion
		#region Interface IMenuStripSummary

		ILocalizationText IMenuStripSummary.Action
		{
			get { return _action; }
		}
		ILocalizationText IMenuStripSummary.ReadDevice
		{
			get { return _readDevice; }
		}
		ILocalizationText IMenuStripSummary.ParamDevice
		{
			get { return _paramDevice; }
		}
		ILocalizationText IMenuStripSummary.HelpContentDevice
		{
			get { return _helpContentDevice; }
		}
		ILocalizationText IMenuStripSummary.HelpIndexDevice
		{
			get { return _helpIndexDevice; }
		}
		ILocalizationText IMenuStripSummary.HelpSearchDevice
		{
			get { return _helpSearchDevice; }
		}
		#endregion
		#region Constructors

		public MenuStripSummary()
			: base()
		{
		}
		#endregion
	}
}
