using System;
using System.Windows.Forms;

using Taldetec.Api.GuiItems;

// Devices.Heat -->
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
// <--

namespace Taldetec.Presentation.Devices.heat.EditorPages
{
    /// <summary>
    /// Parameter settings page of the heat meter: the settings grid of the configuration data,
    /// filling the page.
    /// </summary>
    internal class EditorPageParameterSettings
        : Taldetec.Presentation.Devices.Container.BaseEditorPage
        , IEditorPageParameterSettings
    {
        #region fields

        private PropertyGridUserControl _propertyGrid;

        #endregion

        #region properties

        IPropertyGridUserControl IEditorPageParameterSettings.PropertyGrid { get { return _propertyGrid; } }

        #endregion

        #region methods

        internal EditorPageParameterSettings(IHeatView parentView_)
            : base(parentView_, Taldetec.Presentation.Oem.OemDesign.AppDesign, 1)
        {
            AutoScroll = false;
            _propertyGrid = new PropertyGridUserControl();
            _propertyGrid.Dock = DockStyle.Fill;
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            if (_propertyGrid.Parent == null)
            {
                _gridLayout.Dock = DockStyle.Fill;
                _gridLayout.RowStyles[0] = new RowStyle(SizeType.Percent, 100f);
                Add(_propertyGrid, 0);
            }
        }

        /// <summary>
        /// Shows the current values of the configuration data when the page is opened.
        /// </summary>
        public override void EditPageUpdate()
        {
            _propertyGrid.UpdateDataState();
        }

        #endregion
    }
}
