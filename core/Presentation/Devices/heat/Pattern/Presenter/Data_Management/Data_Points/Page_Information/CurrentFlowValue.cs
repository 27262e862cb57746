/*
 * Numeric data point for heat_aktuellerDurchfluss, labelled from a shared static localization
 * node. The first constructor passes the format "0.000" to the base, and the second lets the
 * caller choose the format. Both set the same translated label.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.Pattern.DataPoints;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_Information
{
	internal sealed class CurrentFlowValue : NumericDataPoint
	{
		private static readonly Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Translated = new CurrentFlowNode();

		#region Constructors

		internal CurrentFlowValue(IBaseLabelEditor editor_)
			: base(EDataItem.heat_aktuellerDurchfluss, editor_, "0.000")
		{
            TranslatedText = Translated.Text;
		}

		internal CurrentFlowValue(IBaseLabelEditor editor_, String formatText_)
			: base(EDataItem.heat_aktuellerDurchfluss, editor_, formatText_)
		{
            TranslatedText = Translated.Text;
		}

		#endregion
	}
}
