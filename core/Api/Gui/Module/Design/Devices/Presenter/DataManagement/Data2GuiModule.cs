/*
 * Shows one device parameter set in two property grids: the set is cloned, and depending on the
 * mode the caller's set goes to the single-parameter grid and the clone to the multi-parameter
 * grid, or the other way round. The model receives matching references for configuration and
 * multi-write data. After that, the model-version item in the configuration data decides which
 * fields the General, Meter Readings and Statistical Values editor pages show. Callers construct
 * the object and then call Execute, which clones before it assigns.
 */
using System;
using System.Reflection;
using Taldetec.Api.Data.DataItems;
using static Taldetec.Api.Data.DataItems.AlbatrosId;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Oem;
using Taldetec.Api.Data.Device;
using ml = Taldetec.Api.ml;
using Taldetec.Api.Core;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Module.Design.Devices.View.Pattern;


namespace Taldetec.Api.Gui.Module.Design.Devices.Presenter.DataManagement
{
	internal class Data2GuiModule
	{
		#region Members

		/// <summary>
		/// May be null: null, or a finished command whose exit is no-error, puts the
		/// single-parameter set into read-timer mode; any other exit turns it off.
		/// </summary>
		private Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs.CommandFinishedEventArgs _commandFinishedEventArgs;
		#endregion Members

		#region Properties
		private IModuleView View { get; set; }
		private IModel Model { get; set; }
		/// <summary>
		/// True puts the caller's set in the multi-parameter grid and the clone in the
		/// single-parameter grid; false swaps those roles.
		/// </summary>
		private bool IsMultiParamMode { get; set; }
		private DeviceDataItemsSet OriginalDataSet { get; set; }
		private DeviceDataItemsSet ClonedDataSet { get; set; }
		#endregion Properties

		#region Constructors (1)
		/// <summary>
		/// eArgs_ is the only argument allowed to be null; the other three throw
		/// ArgumentNullException.
		/// </summary>
		internal Data2GuiModule(IModuleView view_, IModel model_, DeviceDataItemsSet dataSet_, bool isMultiParamMode_, Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs.CommandFinishedEventArgs eArgs_)
		{
			if (view_ == null) { throw new ArgumentNullException("view_"); }
			if (model_ == null) { throw new ArgumentNullException("model_"); }
			if (dataSet_ == null) { throw new ArgumentNullException("dataSet_"); }

			this.View = view_;
			this.Model = model_;
			this.OriginalDataSet = dataSet_;
			this.IsMultiParamMode = isMultiParamMode_;
			this._commandFinishedEventArgs = eArgs_;
		}
		#endregion Constructors

		#region Method Methodes
		internal void Execute()
		{
			// The order is required, because AssignDataSetsToPropertyGrids dereferences
			// ClonedDataSet, and ClonedDataSet is only set here.
			this.CopyOriginalDataSetToClone();
			this.AssignDataSetsToPropertyGrids();
		}

		private void CopyOriginalDataSetToClone()
		{
			// The 'as' cast gives null if CloneReplace returns anything other than a
			// DeviceDataItemsSet, and the next line turns that into an exception instead of a
			// later null dereference.
			this.ClonedDataSet = OriginalDataSet.CloneReplace() as DeviceDataItemsSet;
			if (ClonedDataSet == null) { throw new InvalidProgramException("Parametrierdaten können nicht geklont werden!"); }
		}

		private void AssignDataSetsToPropertyGrids()
		{
			bool readTimerPresent = false;
			if (_commandFinishedEventArgs == null
				|| (_commandFinishedEventArgs.Exit == Gui.Design.Common.Model.Components.Notification.InteractionExit.E_EXIT_NO_ERROR))
			{
				readTimerPresent = true;
			}

			// Only the roles swap between the branches. The single-mode set always goes to
			// ParameterSettings and becomes ConfigData, and the multi-mode set goes to
			// MultiParameterSettings with DIAG_STATUS hidden and becomes DeviceDataForWriteMp.
			if (IsMultiParamMode)
			{
				OriginalDataSet.SetMultiParamMode();
				ClonedDataSet.SetSingleParamMode(readTimerPresent);

				View.ModuleWorkspace.ParameterSettings.PropertyGrid.SelectedObject = ClonedDataSet;				

				OriginalDataSet.HideCategoryItems(ECategory.DIAG_STATUS);		
				View.ModuleWorkspace.MultiParameterSettings.PropertyGrid.SelectedObject = OriginalDataSet;

				((IPropertyDeviceDataForWriteMp)Model).DeviceDataForWriteMp = OriginalDataSet;
				((IPropertyConfigData)Model).ConfigData = ClonedDataSet;
			}
			else
			{
				OriginalDataSet.SetSingleParamMode(readTimerPresent);
				ClonedDataSet.SetMultiParamMode();

				View.ModuleWorkspace.ParameterSettings.PropertyGrid.SelectedObject = OriginalDataSet;

				ClonedDataSet.HideCategoryItems(ECategory.DIAG_STATUS);
				View.ModuleWorkspace.MultiParameterSettings.PropertyGrid.SelectedObject = ClonedDataSet;

				((IPropertyDeviceDataForWriteMp)Model).DeviceDataForWriteMp = ClonedDataSet;
				((IPropertyConfigData)Model).ConfigData = OriginalDataSet;
			}

			// Reads from whichever set became ConfigData; if the item is missing or of another
			// type, the editor pages keep their current state.
			DataItemModelVersionBase modelVer = ((DataItemCollection)((IPropertyConfigData)Model).ConfigData).Find(EDataItem.DEVICE_DETAILS_MODEL_VERSION) as DataItemModelVersionBase;
			if (modelVer != null) { this.UpdateLogicalDeviceTitle(modelVer.FamilyCode); }
		}

		/// <summary>
		/// A page that is missing or of an unexpected type comes through as null, and its updater
		/// returns early.
		/// </summary>
		private void UpdateLogicalDeviceTitle(EFamilyCode famCode_)
		{
			ModuleEditorPageGeneral pageGeneral = View.ModuleWorkspace.General as ModuleEditorPageGeneral;
			EditorPageStatisticalValues pageStats = View.ModuleWorkspace.StatisticalValues as EditorPageStatisticalValues;
			EditorPageMeterReadings pageReadings = View.ModuleWorkspace.MeterReadings as EditorPageMeterReadings;
			
			this.UpdateEditorPageGeneral(pageGeneral, famCode_);
			this.UpdateEditorPageMeterReadings(pageReadings, famCode_);
			this.UpdateEditorPageStatisticalValues(pageStats, famCode_);
		}

		private void UpdateEditorPageGeneral(ModuleEditorPageGeneral pageGeneral_, EFamilyCode famCode_)
		{
			if (pageGeneral_ == null) { return; }

			// UC shows channel fields only when a level-gauge measured value exists, and both
			// Multical families always count as having channels. Any other family hides the title,
			// serial number and medium, and leaves the channel and leakage controls untouched.
			bool hasLogicalChannels = false;
			if (famCode_ == EFamilyCode.E_ALBATROS2_UC)
			{
				DeviceDataItemsSet configData = ((IPropertyConfigData)Model).ConfigData;
				// ConfigData is the single-mode set here, so its diagnostic status items are
				// hidden too for this family.
				configData.HideCategoryItems(Data.ECategory.DIAG_STATUS);

				DataItemsChannel levelGauge = ((DataItemCollection)configData).FindAnyOf<DataItemsChannel>(new EDataItem[] { EDataItem.DEVICE_LG_MEASURED_LEVEL_VALUE_IN_UNIT, EDataItem.DEVICE_LG_MEASURED_LEVEL_VALUE_IN_MM });
				if (levelGauge != null)
				{
					pageGeneral_.DeviceTitle.Title.Text = ml.ml_string(107, "Data for logical device");
					hasLogicalChannels = true;
				}
				pageGeneral_.ChanLocation.Visible = hasLogicalChannels;
				pageGeneral_.ErrorDateCh.Visible = hasLogicalChannels;
				pageGeneral_.ErrorCodeCh.Visible = hasLogicalChannels;
				pageGeneral_.Leakage.Visible = false;
			}
			else if (famCode_ == EFamilyCode.E_ALBATROS2_MULTICAL_ || famCode_ == EFamilyCode.E_ALBATROS2_MULTICAL_POWER)
			{
				pageGeneral_.DeviceTitle.Title.Text = ml.ml_string(123, "Data for water meter");
				hasLogicalChannels = true;
				pageGeneral_.ChanLocation.Visible = false;
				pageGeneral_.ErrorDateCh.Visible = false;
				pageGeneral_.ErrorCodeCh.Visible = false;
				// Leakage is shown for the plain Multical family only; the Power variant hides it.
				if (famCode_ == EFamilyCode.E_ALBATROS2_MULTICAL_) { pageGeneral_.Leakage.Visible = true; }
				else { pageGeneral_.Leakage.Visible = false; }
			}
			pageGeneral_.DeviceTitle.Title.Visible = hasLogicalChannels;
			pageGeneral_.ChanSerialNumber.Visible = hasLogicalChannels;
			pageGeneral_.Medium.Visible = hasLogicalChannels;
		}

		private void UpdateEditorPageMeterReadings(EditorPageMeterReadings pageReadings_, EFamilyCode famCode_)
		{
			if (pageReadings_ == null) { return; }
			
			// isEnabled/Visible für Leakage
			if (famCode_ == EFamilyCode.E_ALBATROS2_MULTICAL_)
			{
				// Only the plain Multical family shows the leakage group; every other family,
				// including Multical Power, hides it.
				pageReadings_.LeakageGroupTitle.Visible = true;
				pageReadings_.LeakageDate.Visible = true;
				pageReadings_.LeakageDuration.Visible = true;
			}
			else
			{
				pageReadings_.LeakageGroupTitle.Visible = false;
				pageReadings_.LeakageDate.Visible = false;
				pageReadings_.LeakageDuration.Visible = false;				
			}
		}

		private void UpdateEditorPageStatisticalValues(EditorPageStatisticalValues pageStats_, EFamilyCode famCode_)
		{
			if (pageStats_ == null) { return; }

			// isEnabled/Visible für Werte 14 und 13 Monate
			if (famCode_ == EFamilyCode.E_ALBATROS2_UC)
			{
				// UC devices hide the month 13 and 14 values; every other family, including
				// unrecognised ones, shows them.
				pageStats_.StatisticValueMonth13.Visible = false;
				pageStats_.StatisticValueMonth14.Visible = false;
			}
			else
			{
				pageStats_.StatisticValueMonth13.Visible = true;
				pageStats_.StatisticValueMonth14.Visible = true;
			}
		}

		#endregion Method Methodes
	}
}
