/*
 * Numeric data point for heat_GesamtFluss, labelled from a shared static localization node. It has
 * two constructors, one with the default format "0.000" and one taking a caller-supplied format.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Pattern.DataPoints;
using Taldetec.Presentation.Devices.Pattern.DataPoints;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_Information
{
    internal sealed class TotalFlowValue : NumericDataPoint
    {
        private static readonly Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Translated = new TotalFlowNode();

        #region Constructors

		internal TotalFlowValue(IBaseLabelEditor editor_)
			: base(EDataItem.heat_GesamtFluss, editor_, "0.000")
		{
            TranslatedText = Translated.Text;
		}

		internal TotalFlowValue(IBaseLabelEditor editor_, String formatText_)
			: base(EDataItem.heat_GesamtFluss, editor_, formatText_)
		{
            TranslatedText = Translated.Text;
		}

		#endregion

        #region Properties

        /// <summary>
        /// After the base refresh, a valid UDF object whose unit is exactly "l" has its value
        /// re-read through GetUdfValue, which replaces what the base set. Other units, invalid
        /// objects and a null UdfObject keep the base result.
        /// </summary>
        protected override void Refresh()
        {
            base.Refresh();
            if (null != UdfObject)
            {
                if (UdfObject.Valid && Unit == "l")
                {
                    Value = GetUdfValue(UdfObject);
                }
            }
        }
        #endregion
    }
}
