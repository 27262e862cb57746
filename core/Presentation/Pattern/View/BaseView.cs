/*
 * Provides the common window behaviour for device mask views: it applies the OEM design and fixed
 * form settings at construction, shows the form through IModelViewPresenter.Create, and guards
 * closing. On close it first honours an earlier cancel, then blocks while IsDeviceInteraction is
 * set. Unless an application restart was announced, it then asks about unsaved configuration data,
 * or, if nothing changed and the setting asks for it, for a plain close confirmation. Subclasses
 * fill in creation and the Load, Shown and Activated handlers, and Dispose raises Destroy so
 * listeners learn the view is gone.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;
using Taldetec.Framework;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Pattern.Presenter;
using Taldetec.Presentation.Pattern.View.Interfaces;
using IOemDesign = Taldetec.Presentation.Oem.Interfaces.IOemDesign;
using OemDesign = Taldetec.Presentation.Oem.OemDesign;

#endregion

namespace Taldetec.Presentation.Pattern.View
{
    #region class BaseView

    // - base class for all view
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    internal abstract class BaseView : Form, IBaseView
    {
        #region field

        private readonly IOemDesign _design;
        /// <summary>
        /// Set by the application-restarting event and never cleared; while true, closing skips
        /// every user prompt but still respects IsDeviceInteraction.
        /// </summary>
        private bool _isApplicationRestarting;

        #endregion

        #region delegate, event

        public event EventHandler<EventArgs> Destroy;

        private void InvokeDestroy(EventArgs evArgs_)
        {
            EventHandler<EventArgs> handler = Destroy;
            handler?.Invoke(this, evArgs_);
        }

        #endregion

        #region interface: IView

        #region property

        Form IView.Form => this;

        #endregion

        #endregion

        #region interface IBaseView

        #region property

        /// <summary>
        /// While true, every attempt to close the form is cancelled before any prompt is shown.
        /// </summary>
        public bool IsDeviceInteraction { get; set; }

        /// <summary>
        /// Read when closing to reach the runtime data that may hold unsaved configuration; null
        /// means no change check is made.
        /// </summary>
        public BasePresenter Presenter { get; set; }

        #endregion

        #endregion

        #region constructor, destructor

        // N.B. It's internal. It's about pattern MVP
        internal BaseView(IOemDesign oemDesign_)
        {
            // A null design falls back to the application-wide design, so _design is never null
            // afterwards.
            if (oemDesign_ == null)
                oemDesign_ = OemDesign.AppDesign;

            _design = oemDesign_;

            InitInstance();
        }

        #endregion

        #region initialization

        private void InitInstance()
        {
            InitializeProperties();

            RegisterEventHandler();
        }

        private void InitializeProperties()
        {
            SuspendLayout();

            AutoScaleMode = AutoScaleMode.Dpi;

            AutoScroll = false;
            AutoSize = false;

            // The design is applied between the property groups, so any of the later properties it
            // also sets are overwritten by the assignments that follow.
            _design.SetTo(this);

            DoubleBuffered = true;

            FormBorderStyle = FormBorderStyle.Sizable;
            HelpButton = false;
            IsMdiContainer = false;
            MaximizeBox = true;
            MinimizeBox = true;

            Margin = new Padding(all: 0);
            Padding = new Padding(all: 0);

            ShowIcon = true;
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.WindowsDefaultLocation;

            ResumeLayout();
        }

        private void RegisterEventHandler()
        {
            Load += CreateOnLoadView;

            Shown += CreateOnShownView;
            Activated += ActivateView;

            FormClosing += OnMdiChildViewClosing;

            EventManager.ApplicationRestarting += OnApplicationRestarting;
        }

        #endregion

        #region abstract method

        // - specialization pattern for each device mask

        protected abstract void CreateInstance();

        // - load device mask by device model
        protected abstract void CreateOnLoadView(object sender_, EventArgs evArgs_);

        // - base class 가 아닌 상속 class 가 처리해줘야 하는 이유는 하위에서 컨트롤과 매칭 되므로 여기서는 잠시 보류 한다.
        // - device mask refresh 하는 이유는 사용자가 드래그로 리스트 컨트롤의 칼럼 간격 조절하는 것을 하위 class 가 알고
        //   있어야 하기 때문이다.
        protected abstract void CreateOnShownView(object sender_, EventArgs evArgs_);

        protected abstract void ActivateView(object sender_, EventArgs evArgs_);

        #endregion

        #region interface: IMvpControl

        #region property

        bool IControl.Visible
        {
            get => Visible;
            set => Visible = value;
        }

        bool IPropertyEnabled.Enabled
        {
            get => Enabled;
            set => Enabled = value;
        }

        #endregion

        #endregion

        #region interface: IMvpControl<T, TP>

        void IModelViewPresenter.Create()
        {
            CreateInstance();

            // Program settings are read after the subclass has built its content, so the maximize
            // choice applies to the finished form right before it is shown.
            ProgramSettings programSettings =
                Singleton<FrameworkManager>.Inst.ReadProgramSettings();

            if (programSettings.OptFormMode)
                WindowState = FormWindowState.Maximized;

            // Calls the hiding Show below, so the new form is also restored and brought to the
            // front.
            Show();
        }

        #endregion

        #region overrides method

        // 내부에서 manual 하게 호출되는 factory 에서.
        public new void BringToFront()
        {
            // Because this hides rather than overrides, callers holding the form as a Control or
            // Form reach the base BringToFront and skip the restore from minimized.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            base.BringToFront();
        }

        public new void Show()
        {
            base.Show();
            BringToFront();
        }

        // Mono raises Shown inside Show(), before the presenter has attached its Shown handlers;
        // off Windows it is posted to the message loop, as .NET does.
        protected override void OnShown(EventArgs evArgs_)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                BeginInvoke(new MethodInvoker(() => base.OnShown(evArgs_)));
            else
                base.OnShown(evArgs_);
        }

        private void OnMdiChildViewClosing(object sender_, FormClosingEventArgs evArgs_)
        {
            // A handler that already cancelled wins; nothing here ever turns a cancel back into a
            // close.
            if (evArgs_.Cancel) return;

            // Bringing the form forward first puts it in front of the user when a prompt follows.
            if (Visible)
            {
                // N.B. Somehow, BringToFront method is not working very well.. ; )
                BringToFront();
            }

            if (!evArgs_.Cancel)
                evArgs_.Cancel = IsDeviceInteraction;

            if (!evArgs_.Cancel && !_isApplicationRestarting)
                evArgs_.Cancel = IsCancellationAbortedByUser();
        }

        /// <summary>
        /// Returns true to keep the form open. Example: if the user answers No to discarding
        /// changes, the result is true. Any other non-None answer counts as handled changes and
        /// returns false without the second question. With no config data, or with a None answer,
        /// the close confirmation is asked only when OptAskBeforeCloseDevice is on.
        /// </summary>
        private bool IsCancellationAbortedByUser()
        {
            bool dataChanged = false;

            DeviceDataItemsSet configData = null;
            if (Presenter != null)
            {
                var maskData = Presenter.RuntimeData as IDeviceMaskData;
                if (maskData != null)
                {
                    configData = maskData.ConfigData;
                }
            }

            if (configData != null)
            {
                string tempMLString =
                    MultiLangBase<Framework.LocalizedText>.ml_string(
                        560, //"Changes will be lost when closing the device mask!", 
                        "Changes will be lost when closing the device mask!");

                DialogResult result = Utils.ChkChangedDataAndAskUserToDiscard(configData, tempMLString);
                if (result == DialogResult.No)
                    return true;
                // DialogResult.None is zero, so only a None result is treated as unchanged data
                // and falls through to the optional close confirmation.
                dataChanged = ((uint)result != 0);
            }

            if (!dataChanged)
            {
                ProgramSettings programSettings =
                    Singleton<FrameworkManager>.Inst.ReadProgramSettings();

                if (!programSettings.OptAskBeforeCloseDevice)
                    return false;
                return !ConfirmCloseDeviceQuestion(); // NO = Cancel
            }

            return false;
        }

        private bool ConfirmCloseDeviceQuestion()
        {
            string tempMLString =
                MultiLangBase<Api.ml>.ml_string(35, "You are about to close the current device mask.{99}Are you sure?");

            string caption = OemSettings.ProgramDataName + ", " + Text;
            DialogResult dialogResult =
                TaldetecMsgBox.Show(this,tempMLString, 
                                                    caption, 
                                                    MessageBoxButtons.YesNo, 
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);
            // Only Yes confirms; any other result keeps the mask open.
            return (dialogResult == DialogResult.Yes);
        }

        private void OnApplicationRestarting(object sender_, EventArgs evArgs_)
        {
            _isApplicationRestarting = true;
        }

        protected override void Dispose(bool disposing_)
        {
            // Destroy is raised only on explicit disposal, not from the finalizer path, and before
            // the base class releases the form's resources.
            if (disposing_)
                InvokeDestroy(EventArgs.Empty);

            base.Dispose(disposing_);
        }

        #endregion
    }

    #endregion
}
