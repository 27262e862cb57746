/*
 * Specializes the device mask window as an MDI child of the form passed in. It sizes itself from
 * the primary screen's working area, becomes a child of that form when created, and shares its own
 * menu, tool and status strips with the application's strips. Subclasses assign the child strips,
 * which stay hidden inside the child. When the form's parent changes, the application strips are
 * looked up by name; each activation merges the child strips into them and each deactivation
 * reverts that merge. Callers can also gray out or re-enable the Close item of the window's system
 * menu from any thread.
 */
#region

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.WinApi;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;

#endregion

namespace Taldetec.Presentation.Pattern.View
{
    #region class MdiChildBaseView

    // - base class for all view
    [DebuggerStepThrough()]
    internal abstract class MdiChildBaseView : BaseView, IMdiChildBaseView, IControl, IPropertyEnabled
    {
        #region field
        private readonly Form _ownerView;
        private MenuStrip _parentMenuBar;
        private ToolStrip _parentToolBar;
        private StatusStrip _parentStatusBar;
        private MenuStrip _childMenuBar;
        private ToolStrip _childToolBar;
        private StatusStrip _childStatusBar;
        /// <summary>
        /// Width is fixed at 720 for both initial and minimum size; the minimum height of 480
        /// matches the smallest initial height, so a new form never starts below its minimum.
        /// </summary>
        private const int StandardFormHeight = 480;
        private const int StandardFormWidth = 720;
        private const int MaxInitialFormHeight = 615;
        private const int DiffScreenHeightToFormHeight = 120;

        #endregion

        #region properties

        protected MenuStrip ChildMenuBar
        {
            get { return _childMenuBar; }
            set
            {
                // The previous strip is taken out of Controls before the swap, so at most one
                // child menu bar is hosted; the new one is kept hidden, since its items reach the
                // user through the merge on activation.
                if (_childMenuBar != null)
                    Controls.Remove(_childMenuBar);

                _childMenuBar = value;

                if (_childMenuBar != null)
                {
                    _childMenuBar.Visible = false;
                    Controls.Add(_childMenuBar);
                }
            }
        }

        protected ToolStrip ChildToolBar
        {
            get { return _childToolBar; }
            set
            {
                if (_childToolBar != null)
                    Controls.Remove(_childToolBar);

                _childToolBar = value;

                if (_childToolBar != null)
                {
                    _childToolBar.Visible = false;
                    Controls.Add(_childToolBar);
                }
            }
        }

        protected StatusStrip ChildStatusBar
        {
            get { return _childStatusBar; }
            set
            {
                if (_childStatusBar != null)
                    Controls.Remove(_childStatusBar);

                _childStatusBar = value;

                if (_childStatusBar != null)
                {
                    _childStatusBar.Visible = false;
                    Controls.Add(_childStatusBar);
                }
            }
        }

        #endregion

        #region constructor, destructor

        // N.B. It's internal. It's about pattern MVP
        internal MdiChildBaseView(IOemDesign oemDesign_, Form parentView_): base(oemDesign_)
        {
            _ownerView = parentView_;
            // Runs after BaseView's own initialization, so the size, minimum size and taskbar
            // setting here replace the base values.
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

            Size = new Size(StandardFormWidth, CalculateInitialFormHeight());
            MinimumSize = new Size(StandardFormWidth, StandardFormHeight);
            ShowInTaskbar = false;

            ResumeLayout();
        }

        private void RegisterEventHandler()
        {
            // Strip lookup is tied to ParentChanged, so it happens once the form is placed in a
            // parent, as when CreateInstance sets MdiParent.
            ParentChanged += OnRegisterParentStrips;
            Activated += OnMergeWithParentStrips;
            Deactivate += OnRevertMergeFromParentStrips;
        }

        /// <summary>
        /// Examples: a working area of 900 gives 615; 700 gives 700 - 120 = 580; 735 gives 615 from
        /// the second branch; 600 or less keeps 480. The result is therefore always between 480 and
        /// 615.
        /// </summary>
        private int CalculateInitialFormHeight()
        {
            int height = StandardFormHeight;
            int workingAreaHeight = Screen.PrimaryScreen.WorkingArea.Height;

            // 개발 모니터 1600X900 해상도, 하단영역 40, 1600X960 인데, 화면의 크기를 추출하면 1600X?? 가 나옴
            // 이때, 디바이스마스크의 높이가 너무 높게 되는 것을 방지 하기 위해,
            // 사용자의 운영체제(Windows) 환경의 Dpi 해상도에 따라서,
            // 디바이스마스크의 크기가 달라질 수 있으므로...
            if (workingAreaHeight > 735)
                height = MaxInitialFormHeight;
            else if (workingAreaHeight > 600 && workingAreaHeight <= 735)
                height = workingAreaHeight - DiffScreenHeightToFormHeight;

            return height;
        }

        private void OnRegisterParentStrips(object sender_, EventArgs evArgs_)
        {
            // A strip missing by name, or one of another type for the menu and status bars, leaves
            // the field null, and that pair is then skipped on merge and revert.
            _parentMenuBar = GetParentToolStrip("AppMenuBar") as MenuStrip;
            _parentToolBar = GetParentToolStrip("AppToolBar");
            _parentStatusBar = GetParentToolStrip("AppStatusBar") as StatusStrip;
        }

        private static ToolStrip GetParentToolStrip(string stripName_)
        {
            return ToolStripManager.FindToolStrip(stripName_);
        }

        private void OnMergeWithParentStrips(object sender_, EventArgs evArgs_)
        {
            MergeToolStrip(_childMenuBar, _parentMenuBar);
            MergeToolStrip(_childToolBar, _parentToolBar);
            MergeToolStrip(_childStatusBar, _parentStatusBar);
        }

        private static void MergeToolStrip(ToolStrip childStrip_, ToolStrip parentStrip_)
        {
            // Nothing is merged while either side is null, such as before the parent strips were
            // found or when a subclass set no child strip.
            if (childStrip_ != null && parentStrip_ != null)
                ToolStripManager.Merge(childStrip_, parentStrip_);
        }

        private void OnRevertMergeFromParentStrips(object sender_, EventArgs evArgs_)
        {
            RevertToolStrip(_childMenuBar, _parentMenuBar);
            RevertToolStrip(_childToolBar, _parentToolBar);
            RevertToolStrip(_childStatusBar, _parentStatusBar);
        }

        private static void RevertToolStrip(ToolStrip childStrip_, ToolStrip parentStrip_)
        {
            // The parent is the merge target and the child the source, the same roles Merge used
            // on activation.
            if (childStrip_ != null && parentStrip_ != null)
                ToolStripManager.RevertMerge(parentStrip_, childStrip_);
        }

        #endregion

        #region abstract method

        // - specialization pattern for each device mask

        protected override void CreateInstance()
        {
            // Runs from IModelViewPresenter.Create before the form is shown, so it opens inside
            // the owner's MDI area.
            MdiParent = _ownerView;
        }

        // - load device mask by device model
        //   N.B. 채널에 사양에 따라서 각 Control 은 각자가 알아서(Design을 달리)해야 한다.
        protected override void CreateOnLoadView(object sender_, EventArgs evArgs_) { }
        #endregion

        #region virtual method

        // - Base class 가 아닌 상속 class 가 처리해줘야 하는 이유는 하위에서 컨트롤과 매칭 되므로 여기서는 잠시 보류 한다.
        // - Device mask refresh 하는 이유는 사용자가 드래그로 리스트 컨트롤의 칼럼 간격 조절하는 것을 하위 class 가 알고
        //   있어야 하기 때문이다.
        protected override void CreateOnShownView(object sender_, EventArgs evArgs_) { }

        protected override void ActivateView(object sender_, EventArgs evArgs_)
        {
        }

        // enable_ -> If enable is true, the close button of device mask enables.
        public virtual bool EnableCloseButton(bool enable_)
        {
            // Off the UI thread, the call is re-run synchronously on that thread, but this caller
            // always gets false, whatever the inner call returned.
            if (InvokeRequired)
            {
                Action action = () => EnableCloseButton(enable_);
                Invoke(action);
                return false;
            }
            bool enabled = false;
            // Reading Handle on a disposed form throws ObjectDisposedException; it and
            // InvalidOperationException report false instead of propagating.
            try
            {
                // Passing false gets the window's current system menu for modification instead of
                // resetting it; a zero handle means no menu, and the method returns false.
                IntPtr hmenu = User32.GetSystemMenu(Handle, false);

                if (hmenu.ToInt64() != 0) //제대로 값을 불러왔는지 체크
                {
                    User32.MenuFlag flags = 0;

                    if (enable_)
                        flags |= User32.MenuFlag.Enabled;
                    else
                        flags |= User32.MenuFlag.Grayed;

                    // Graying the system menu's Close item also disables the title bar's close
                    // button; DrawMenuBar makes the change visible without waiting for a repaint.
                    User32.EnableMenuItem(hmenu, User32.WmSysCommand.Close, flags);
                    User32.DrawMenuBar(Handle);
                    enabled = true;
                }
            }
            catch (ObjectDisposedException) { enabled = false; }
            catch (InvalidOperationException) { enabled = false; }

            return enabled;
        }
        public virtual bool EnableCloseButton()
        {
            return EnableCloseButton(true);
        }

        public virtual bool DisableCloseButton()
        {
            return EnableCloseButton(false);
        }


        #endregion

        #region interface: IMvpControl

        /// <summary>
        /// These interfaces are listed again on this class, so the explicit members are repeated
        /// here to map them onto the form's own Visible and Enabled.
        /// </summary>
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
    }

    #endregion
}
