/*
 * Holds a model, a view and two device data sets for a presenter component, and reloads those sets
 * from the framework by device id. SetData is the single path by which both collections change, so
 * overrides see every update, including a reload and its fallbacks. Controls and Conditions start
 * as empty lists and are emptied again on Dispose.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Components
{
    public abstract class BaseDataManager : IDisposable
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(BaseDataManager));
        protected IBaseModel Model { get; private set; }
        protected IBaseView View { get; private set; }

        protected DeviceDataItemsSet DeviceDataCollection { get; private set; }
        protected DeviceDataItemsSet ConfigDataCollection { get; private set; }
        protected IList<IBaseDataPoint> Controls { get; set; }
        protected IList<IBaseDataPoint> Conditions { get; set; }

        protected BaseDataManager(IBaseModel model_, IBaseView view_)
        {
            InitInstance(model_, view_);
        }

        private void InitInstance(IBaseModel model_, IBaseView view_)
        {
            Model = model_;
            View = view_;
            Controls = new List<IBaseDataPoint>();
            Conditions = new List<IBaseDataPoint>();
        }

        public virtual void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_)
        {
            DeviceDataCollection = deviceData_;
            ConfigDataCollection = configData_;
        }

        /// <summary>
        /// Returns true only when both the device data and the parameter data were fetched again.
        /// With both collections null it changes nothing and returns false.
        /// </summary>
        public virtual bool ReloadData()
        {
            if (DeviceDataCollection == null && ConfigDataCollection == null)
                return false;

            // The id comes from the device collection first, and from the config collection only
            // when that yields 0. For example, device id 0 and config id 7 reload device 7.
            var devId = 0;
            if (DeviceDataCollection != null)
            {
                devId = DeviceDataCollection.DeviceId;
            }
            if (devId == 0 && ConfigDataCollection != null)
            {
                devId = ConfigDataCollection.DeviceId;
            }

            // With no usable id, the current sets are handed to SetData again so overrides still
            // run, and the reload reports false.
            if (devId == 0)
            {
                SetData(DeviceDataCollection, ConfigDataCollection);
                return false;
            }

            var isComplete = true;

            var data = Singleton<FrameworkManager>.Inst.GetThisData(devId, EDeviceDataType.Device);
            if (data == null)
            {
                _log.ErrorFormat("Reload DevId={0} readData=<null>!", devId);
                // A failed fetch keeps the previous collection instead of clearing it, and marks
                // the reload as incomplete.
                data = DeviceDataCollection;
                isComplete = false;
            }

            var param = Singleton<FrameworkManager>.Inst.GetThisData(devId, EDeviceDataType.Params);
            if (param != null)
            {
                //
                // Because some device does not have config values to support parameter.
                // ex. MULTI_CAST and HISTORY
                //
                param.AddMissingItems(data);
            }
            else
            {
                _log.ErrorFormat("Reload DevId={0} paramData=<null>!", devId);
                param = ConfigDataCollection;
                isComplete = false;
            }

            SetData(data, param);
            return isComplete;
        }

        public virtual void Dispose()
        {
            Controls.Clear();
            Conditions.Clear();
        }
    }
}
