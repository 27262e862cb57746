/*
 * Groups the workspace localization into two child summaries, one for navigation and one for the
 * general editor page, both created once per instance. Navigator is an explicit IWorkspaceSummary
 * member while General is public, so only General can be reached on the class directly.
 */
using Taldetec.Presentation.Devices.heat.Localization.Summary.Editor_Pages;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class WorkspaceSummary : BaseProviderSummary, IWorkspaceSummary
	{
		#region Nodes
		private readonly INavigationSummary navigator = new NavigationSummary();
        private readonly IHeatEditorPageGeneralSummary general = new HeatEditorPageGeneralSummary();

		#endregion
		#region Interface IWorkspaceSummary

		INavigationSummary IWorkspaceSummary.Navigator
		{
			get { return navigator; }
		}
        public IHeatEditorPageGeneralSummary General
        {
            get { return general; }
        }
        #endregion
        #region Constructors

        public WorkspaceSummary()
			: base()
		{
		}
		#endregion

	}
}
