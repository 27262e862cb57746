using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Gui.Design.Base.Presenter.Pattern;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Pattern
{
    /// <summary>
    /// Presenter of a device mask: the build process joins model and view and hands the view's
    /// create steps to the presenter and the model; a radio mode question of the device is put to
    /// the user on the GUI thread, after the running command has ended.
    /// </summary>
    public abstract class DevicePresenter : BasePresenter
    {
        #region fields

        private const int RadioModeDialogDelay = 100;

        private Timer _radioModeTimer;

        #endregion

        #region properties

        protected new IDeviceModel Model { get { return base.Model as IDeviceModel; } }

        #endregion

        #region methods

        protected DevicePresenter(IDeviceModel model_, IDeviceView view_)
            : base(model_, view_)
        {
        }

        /// <summary>
        /// The view gets its model and plugin; its Load and Shown events run the create steps of
        /// the presenter after those of the view.
        /// </summary>
        public override void RunBuildProcess()
        {
            base.RunBuildProcess();

            var view = View as IDeviceView;
            view.Model = base.Model as BaseModel;
            view.Plugin = Model.Plugin;

            var form = View as Form;
            if (form != null)
            {
                form.Load += PreCreateControls;
                form.Shown += PostCreateControls;
            }
        }

        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);
            Model.PreCreateControls(sender_, evArgs_);
        }

        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);
            Model.PostCreateControls(sender_, evArgs_);
        }

        /// <summary>
        /// Handler of the interaction manager's radio mode request; starts the one-shot timer whose
        /// tick runs TimerEventShowRadioMode.
        /// </summary>
        protected void DisplayRadioModeDialogFunc(object sender_, EventArgs evArgs_)
        {
            if (!InvokeHelper.ThreadIsGuiThread())
            {
                InvokeHelper.InvokeOnGuiThread(() => DisplayRadioModeDialogFunc(sender_, evArgs_));
                return;
            }

            StopRadioModeTimer();
            _radioModeTimer = new Timer { Interval = RadioModeDialogDelay };
            _radioModeTimer.Tick += TimerEventShowRadioMode;
            _radioModeTimer.Start();
        }

        /// <summary>
        /// The base stops the timer, so the question is asked once.
        /// </summary>
        protected virtual void TimerEventShowRadioMode(object sender_, EventArgs evArgs_)
        {
            StopRadioModeTimer();
        }

        private void StopRadioModeTimer()
        {
            if (_radioModeTimer == null)
                return;

            _radioModeTimer.Stop();
            _radioModeTimer.Tick -= TimerEventShowRadioMode;
            _radioModeTimer.Dispose();
            _radioModeTimer = null;
        }

        public override void Dispose()
        {
            StopRadioModeTimer();
            base.Dispose();
        }

        #endregion
    }
}
