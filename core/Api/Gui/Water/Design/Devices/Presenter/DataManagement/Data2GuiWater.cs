using System;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;

namespace Taldetec.Api.Gui.Water.Design.Devices.Presenter.DataManagement
{
    /// <summary>
    /// This class performs the loading of data sets into the corresponding grids.
    /// Corresponding means, if multi-parameterization, the multi-parameterization-settings grid and vice versa.
    /// Data sets are the original and the cloned data and settings.
    /// 
    /// Important:
    /// 
    /// - The cloned data points to the PropertyGrid from ParameterSettings
    /// - The original data points to the PropertyGrid from MultiParameterSettings
    /// </summary>
    internal class Data2GuiWater
    {
        #region Private Fields

        /// <summary>
        /// Note: Received EventArgs
        /// </summary>
        private CommandFinishedEventArgs _commandFinishedEventArgs;

        #endregion Private Fields

        #region Private Properties

        /// <summary>
        /// Water-GUI - View
        /// </summary>
        private IWaterView View { get; set; }

        /// <summary>
        /// Water-GUI - Model
        /// </summary>
        private IModel Model { get; set; }

        /// <summary>
        /// Decides which data set is the write master: the original in multi mode, otherwise the
        /// original in single mode with the clone for display only.
        /// </summary>
        private bool IsMultiParamMode { get; set; }

        /// <summary>
        /// Never replaced by this class; Execute clones it and then assigns either it or the clone
        /// to each grid.
        /// </summary>
        private DeviceDataItemsSet OriginalDataSet { get; set; }

        /// <summary>
        /// When working with the cloned data set, the PowerOn flag will (after writing data to the module) not be
        /// set to TRUE, because the PowerOn flag is manipulated on the original data.
        /// So, the PowerOn flag is synchronized between the original and cloned data.
        /// </summary>
        private DeviceDataItemsSet ClonedDataSet { get; set; }

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// View, model and data set are required; the event args may be null, which is treated like
        /// an abort when restoring the PowerOn flag.
        /// </summary>
        internal Data2GuiWater(IWaterView view_, IModel model_, DeviceDataItemsSet dataSet_, bool isMultiParamMode_, CommandFinishedEventArgs eArgs_)
        {
            if (view_ == null)
            {
                throw new ArgumentNullException("view_");
            }
            if (model_ == null)
            {
                throw new ArgumentNullException("model_");
            }
            if (null == dataSet_)
            {
                throw new ArgumentNullException("dataSet_");
            }
            View = view_;
            Model = model_;
            OriginalDataSet = dataSet_;
            IsMultiParamMode = isMultiParamMode_;
            _commandFinishedEventArgs = eArgs_;
        }

        #endregion Constructor

        #region Internal Methods

        /// <summary>
        /// Executes all GUI loading and data synchronization
        /// </summary>
        internal void Execute()
        {
            // The clone must exist before assignment, because both branches hand it to a grid and
            // to the model.
            CopyOriginalDataSetToClone();

            AssignDataSetsToPropertyGrids();
        }

        #endregion Internal Methods

        #region Private Methods

        private void CopyOriginalDataSetToClone()
        {
            // A clone that is not a DeviceDataItemsSet is treated as a hard failure rather than
            // loading a grid with null.
            ClonedDataSet = OriginalDataSet.CloneReplace() as DeviceDataItemsSet;
            if (ClonedDataSet == null)
            {
                throw new InvalidProgramException("Parametrierdaten können nicht geklont werden!");
            }
        }

        /// <summary>
        /// Assign data sets to the GUI controls.
        /// </summary>
        private void AssignDataSetsToPropertyGrids()
        {
            bool restorePowerOnFlag = false;
            // With no finished-command args, or when the command was aborted, the PowerOn flag is
            // restored in single-parameter mode.
            if (null == this._commandFinishedEventArgs || this._commandFinishedEventArgs.Exit == InteractionExit.Abort)
            {
                restorePowerOnFlag = true;
            }

            // In both branches the single grid and ConfigData receive the same set, and the multi
            // grid and DeviceDataForWriteMp receive the same set, so the grid being edited is
            // always the one written.
            if (IsMultiParamMode)
            {
                // Original data of device set to multi-parameterization, needed for write process (master)!
                OriginalDataSet.SetMultiParamMode();
                // Cloned data of device set to single-parameterization
                ClonedDataSet.SetSingleParamMode(restorePowerOnFlag);

                // loading into GUI
                View.WaterWorkspace.ParameterSettings.PropertyGrid.SelectedObject = ClonedDataSet;
                // In multi mode the original goes to the multi grid so that edits land on the data
                // used for writing.
                View.WaterWorkspace.MultiParameterSettings.PropertyGrid.SelectedObject = OriginalDataSet;

                //================================================================================================
                #region DeviceDataForWriteMp and ConfigData always match a certain Data2Grid selection!

                /*
                 * ConfigData       - reflects DataGrid-ParameterSettings
                 * DeviceDataForWriteMp - reflects DataGrid-MultiParameterSettings
                 */
                (Model as IPropertyDeviceDataForWriteMp).DeviceDataForWriteMp = OriginalDataSet;
                (Model as IPropertyConfigData).ConfigData = ClonedDataSet;
                #endregion DeviceDataForWriteMp and ConfigData
                //================================================================================================
            }
            else // not IsMultiParamMode
            {
                // Original data of device set to single-parameterization, needed for write process (master)!
                OriginalDataSet.SetSingleParamMode(restorePowerOnFlag);
                // Cloned data of device set to multi-parameterization (will never be used for write operation, so only for PropertyGrid GUI)
                ClonedDataSet.SetMultiParamMode();

                // loading into GUI
                View.WaterWorkspace.ParameterSettings.PropertyGrid.SelectedObject = OriginalDataSet;
                // In single mode the clone fills the multi grid for display only, and the original
                // stays bound to the single grid and to ConfigData.
                View.WaterWorkspace.MultiParameterSettings.PropertyGrid.SelectedObject = ClonedDataSet;

                //================================================================================================
                #region DeviceDataForWriteMp and ConfigData always match a certain Data2Grid selection!

                /*
                 * ConfigData       - reflects DataGrid-ParameterSettings
                 * DeviceDataForWriteMp - reflects DataGrid-MultiParameterSettings
                 */
                (Model as IPropertyDeviceDataForWriteMp).DeviceDataForWriteMp = ClonedDataSet;
                (Model as IPropertyConfigData).ConfigData = OriginalDataSet;

                #endregion DeviceDataForWriteMp and ConfigData
                //================================================================================================
            }
        }
        #endregion Private Methods
    }
}
