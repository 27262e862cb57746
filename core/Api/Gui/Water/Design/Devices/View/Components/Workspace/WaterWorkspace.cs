/*
 * Builds the water device workspace: one editor container, seven editor pages and a status
 * display. The constructor only instantiates these components. PreCreateControls has each
 * component build its own controls, puts the pages into the editor container and their navigation
 * buttons into the inherited NavigationPanel, then activates the General page. PostCreateControls
 * runs the second phase on the same components in the same order. Both phases rely on the
 * constructor having assigned every field, because none of them is null-checked.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.SplitContainerBase;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.Workspace
{
	public sealed class WaterWorkspace : SimpleWorkspace, IWaterWorkspace
	{
        /// <summary>
        /// Hosts all seven editor pages; only this container and the status display are added
        /// directly to the workspace's own Controls.
        /// </summary>
        private EditorContainer               _editorPanel;

        /// <summary>
        /// Each page is created once in CreateEditorPages and exposed read-only through the
        /// interface properties below, which return these fields as they are.
        /// </summary>
        private WaterEditorPageGeneral                    _general;
        private EditorPageDeviceInformation               _deviceInformation;
        private EditorPageMeterReadings                   _meterReadings;
        private EditorPageStatisticalValues               _statisticalValues;
        private EditorPageRadioSettings                   _radioSettings;
        private EditorPageParameterSettings               _parameterSettings;
        private EditorPageMultiParameterSettings          _multiParameterSettings;
        /// <summary>
        /// Created hidden with the Normal display setting; nothing in this class makes it visible.
        /// </summary>
        private StatusDisplay                             _statusDisplay;

		#region Implementation of IWaterWorkspace

        public IEditorContainer EditorPanel
        {
            get
            {
                return _editorPanel;
            }
        }
        public IWaterEditorPageGeneral General
        {
            get
            {
                return _general;
            }
        }
        public IWaterEditorPageDeviceInformation DeviceInformation
        {
            get
            {
                return _deviceInformation;
            }
        }
        public IWaterEditorPageMeterReadings MeterReadings
        {
            get
            {
                return _meterReadings;
            }
        }
        public IEditorPageStatisticalValues StatisticalValues
		{
			get
			{
				return _statisticalValues;
			}
		}
        public IEditorPageRadioSettings RadioSettings
        {
            get
            {
                return _radioSettings;
            }
        }
        public IEditorPageParameterSettings ParameterSettings
        {
            get
            {
                return _parameterSettings;
            }
        }
        public IEditorPageMultiParameterSettings MultiParameterSettings
        {
            get
            {
                return _multiParameterSettings;
            }
        }
        public IStatusDisplay Display
		{
			get
			{
				return _statusDisplay;
			}
		}
		#endregion

        /// <summary>
        /// Only creates the components; nothing is added to the workspace until PreCreateControls
        /// runs.
        /// </summary>
        public WaterWorkspace(IOemDesign oemDesign_)
			: base(oemDesign_)
		{
			InitInstance();
		}

		private void InitInstance()
		{
			CreateEditorPanel();
            CreateEditorPages();
			CreateStatusDisplay();
		}

        private void CreateEditorPanel()
        {
            _editorPanel = new EditorContainer(Design);
        }

        private void CreateEditorPages()
        {
            _general                 = new WaterEditorPageGeneral(Design);
            _deviceInformation       = new EditorPageDeviceInformation(Design);
            _meterReadings           = new EditorPageMeterReadings(Design);
            _statisticalValues       = new EditorPageStatisticalValues(Design);
            // Only the three settings pages get an explicit help jump address, and all three get
            // the same value; the other pages use the constructor without one.
            _radioSettings           = new EditorPageRadioSettings(Design, helpFileJumpAddress_: 50000);
            _parameterSettings       = new EditorPageParameterSettings(Design, helpFileJumpAddress_: 50000);
            _multiParameterSettings  = new EditorPageMultiParameterSettings(Design, helpFileJumpAddress_: 50000);
        }

		private void CreateStatusDisplay()
		{
			_statusDisplay         = new StatusDisplay(Design);
			_statusDisplay.Setting = DisplaySetting.Normal;
			// The display starts invisible even after it is added to Controls in AddAllControls.
			_statusDisplay.Visible = false;
		}

		#region Overrides of SimpleWorkspace

		/// <summary>
		/// The base phase runs first. Layout is suspended while every component builds its controls
		/// and is added, so the layout pass happens once at ResumeLayout rather than once per added
		/// control.
		/// </summary>
		public override void PreCreateControls(object sender_, System.EventArgs evArgs_)
		{
			base.PreCreateControls(sender_, evArgs_);
			SuspendLayout();

			// Components build their controls before AddAllControls, which reads each page's
			// _navigationButton to fill the navigation panel.
			DoPreCreateAllControls(sender_, evArgs_);
			AddAllControls();

			ResumeLayout();

            ActivateGeneralPage();
		}

		private void DoPreCreateAllControls(object sender_, System.EventArgs evArgs_)
		{
            _editorPanel.PreCreateControls(sender_, evArgs_);
            _general.PreCreateControls(sender_, evArgs_);
            _deviceInformation.PreCreateControls(sender_, evArgs_);
            _meterReadings.PreCreateControls(sender_, evArgs_);
            _statisticalValues.PreCreateControls(sender_, evArgs_);
            _radioSettings.PreCreateControls(sender_, evArgs_);
            _parameterSettings.PreCreateControls(sender_, evArgs_);
            _multiParameterSettings.PreCreateControls(sender_, evArgs_);
            _statusDisplay.PreCreateControls(sender_, evArgs_);
		}

		private void AddAllControls()
		{
            // Pages and their navigation buttons are added in the same sequence, General first and
            // multi-parameter settings last.
            EditorPanel.AddControls(_general);
            EditorPanel.AddControls(_deviceInformation);
            EditorPanel.AddControls(_meterReadings);
			EditorPanel.AddControls(_statisticalValues);
            EditorPanel.AddControls(_radioSettings);
            EditorPanel.AddControls(_parameterSettings);
            EditorPanel.AddControls(_multiParameterSettings);

            NavigationPanel.AddControls(_general._navigationButton);
            NavigationPanel.AddControls(_deviceInformation._navigationButton);
            NavigationPanel.AddControls(_meterReadings._navigationButton);
            NavigationPanel.AddControls(_statisticalValues._navigationButton);
            NavigationPanel.AddControls(_radioSettings._navigationButton);
            NavigationPanel.AddControls(_parameterSettings._navigationButton);
            NavigationPanel.AddControls(_multiParameterSettings._navigationButton);

            // The pages are not added here; they already sit inside the editor panel.
            Controls.Add(_editorPanel);
			Controls.Add(_statusDisplay);
		}
		#endregion

        /// <summary>
        /// Called after ResumeLayout, so the first page shown is General once the layout has been
        /// applied.
        /// </summary>
        private void ActivateGeneralPage()
        {
            General.Activate();
        }

        #region Post creation

		/// <summary>
		/// Mirrors PreCreateControls: base phase first, then each component with layout suspended.
		/// </summary>
		public override void PostCreateControls(object sender_, System.EventArgs evArgs_)
		{
            base.PostCreateControls(sender_, evArgs_);
            SuspendLayout();

            DoPostCreateAllControls(sender_, evArgs_);

            ResumeLayout();
		}

		private void DoPostCreateAllControls(object sender_, System.EventArgs evArgs_)
		{
            // Same component order as DoPreCreateAllControls, so each component's post phase
            // follows its pre phase.
            _editorPanel.PostCreateControls(sender_, evArgs_);
            _general.PostCreateControls(sender_, evArgs_);
            _deviceInformation.PostCreateControls(sender_, evArgs_);
            _meterReadings.PostCreateControls(sender_, evArgs_);
            _statisticalValues.PostCreateControls(sender_, evArgs_);
            _radioSettings.PostCreateControls(sender_, evArgs_);
            _parameterSettings.PostCreateControls(sender_, evArgs_);
            _multiParameterSettings.PostCreateControls(sender_, evArgs_);
            _statusDisplay.PostCreateControls(sender_, evArgs_);
		}
		#endregion Post creation
	}
}
