/*
 * Shows modal message dialogs in one of two ways: through the WinForms MessageBox, or through one
 * reused custom form whose layout is computed from measured text and styled by an OEM design and a
 * config. The custom form can also carry a Help button, a caller's check box and a progress-bar
 * countdown. Every public Show overload only fills in defaults and calls ShowInternal, which picks
 * the path from the per-call config or else the static flag. On the custom path,
 * InitializeComponent resets the shared static state, measures text and buttons through
 * MeasureSizes, builds the controls and marks the default button before ShowDialog runs. The
 * answer then comes from ButtonOnClick, or from FormOnClosing when a timeout or a single-button
 * close ends the dialog, and FormOnClosing also empties the form for the next call.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Taldetec.Api.Common.Information;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.WinApi;

namespace Taldetec.Api.Gui
{
    using Help = System.Windows.Forms.Help;
    /// <summary>
    /// All state lives in static fields around a single MyMsgBoxForm instance, so each custom
    /// display overwrites the previous one's buttons, help settings, default button and flags. The
    /// fields therefore always describe the most recent display. The FormClosing and Activated
    /// handlers are attached to that form once, under a lock, while button handlers are attached
    /// per display.
    /// </summary>
    public static class TaldetecMsgBox
    {
        #region Private variables
        /// <summary>
        /// 
        /// </summary>
        private static ProgressBar _progress = null;
        /// <summary>
        /// 
        /// </summary>
        private delegate void TimerTickCallback(object state_);
        /// <summary>
        /// 
        /// </summary>
        private static DialogResult _answer = DialogResult.OK;
        /// <summary>
        /// 
        /// </summary>
        private static bool _attachHandlers = true;
        /// <summary>
        /// 
        /// </summary>
        private static bool _buttonPressed = false;
        /// <summary>
        /// 
        /// </summary>
        private static HelpNavigator _helpNavigator = HelpNavigator.TableOfContents;
        /// <summary>
        /// 
        /// </summary>
        private static string _helpFilePath = null;
        /// <summary>
        /// 
        /// </summary>
        private static string _helpKeyWord = null;
        /// <summary>
        /// 
        /// </summary>
        private static object _helpParam = null;

        /// <summary>
        /// 
        /// </summary>
        private static MessageBoxDefaultButton? _defaultBtn = null;
        /// <summary>
        /// 
        /// </summary>
        private static Button[] _formButtons = null;
        /// <summary>
        /// 
        /// </summary>
        private static PictureBox _iconBox = null;
        /// <summary>
        /// 
        /// </summary>
        private static Label _labelText = null;

        /// <summary>
        /// 
        /// </summary>
        private static object _lockObject = new object();
        /// <summary>
        /// 
        /// </summary>
        private static MyMsgBoxForm _msgForm = new MyMsgBoxForm();
        /// <summary>
        /// 
        /// </summary>
        private static int _numBtns = 0;
        /// <summary>
        /// 
        /// </summary>
        private const int BtnMinWidth = 80;
        /// <summary>
        /// 
        /// </summary>
        private const int BtnMinHeight = 24;

        /// <summary>
        /// 
        /// </summary>
        private static bool _timedOut = false;
        /// <summary>
        /// 
        /// </summary>
        private static System.Threading.Timer _timer = null;
        /// <summary>
        /// 
        /// </summary>
        private const int TimerInterval = 200;
        #endregion

        #region Public properties
        /// <summary>
        /// 
        /// </summary>
        public static bool UseSystemMessageBox
        {
            // Process-wide choice of dialog kind, set to false by the static constructor. When a
            // Show call passes a non-null config, ShowInternal ignores this property and uses that
            // config's own UseSystemMessageBox value.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>
        public static TaldetecMsgBoxConfig Config
        {
            // Fallback config that InitializeComponent uses when a Show call passes none; it
            // supplies design, fonts, colors, icons, check box and progress bar. ShowInternal does
            // not read this object's UseSystemMessageBox when the per-call config is null; only
            // the UseSystemMessageBox property decides then.
            get;
            set;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 
        /// </summary>
        static TaldetecMsgBox()
        {
            // By default, use the custom message box
            UseSystemMessageBox = false;
            // The starting config wraps OemDesign.DefaultDesign, so a custom dialog shown without
            // any config takes its fonts and colors from that design object until Config is
            // replaced.
            Config = new TaldetecMsgBoxConfig(OemDesign.DefaultDesign);
        }
        #endregion

        #region Initialize components
        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="withHelpButton_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <param name="helpParam_"></param>
        /// <param name="config_"></param>
        private static void InitializeComponent(Form owner_, string text_, string caption_,
                                                MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton? defaultButton_, 
                                                bool withHelpButton_, HelpNavigator helpNavigator_, string helpFilePath_, string helpKeyword_, object helpParam_,
                                                TaldetecMsgBoxConfig config_)
        {
            string[] btnCaptionKeys = null;
            string[] btnCaptions    = null;

            _buttonPressed = false;
            _timedOut      = false;

            _defaultBtn    = defaultButton_;

            _helpNavigator = helpNavigator_;
            _helpFilePath  = GetHelpFilePath(helpFilePath_);
            _helpKeyWord   = helpKeyword_;
            _helpParam     = helpParam_;

            _msgForm.SuspendLayout();
            _msgForm.Owner = null;

            // Initialize form elements to OEM's  look
            if (config_ == null)
            {
                config_ = Config;
            }

            Font defaultFont   = _msgForm.Font;
            Color defaultFore  = _msgForm.ForeColor;
            Color defaultBack  = _msgForm.BackColor;
            Font bodyFont      = null;
            Color? defaultText = null;
            Color? defaultBtn  = null;

            IOemDesign design = OemDesign.DefaultDesign;
            if (config_ != null)
            {
                // First, initalize variables from Design values
                if (config_.Design != null)
                {
                    design = config_.Design;

                    defaultFont = design.Font;
                    bodyFont    = design.Font;
                    defaultFore = design.ForeColor;
                    defaultText = design.ForeColor;
                    defaultBack = design.BackColor;
                    defaultBtn  = design.BackColor;
                }

                // Then, if supplied, override some values with Config not with Design
                if (config_.Font != null)
                {
                    defaultFont = config_.Font;
                }
                if (config_.ForeColor.HasValue)
                {
                    defaultFore = config_.ForeColor.Value;
                }
                if (config_.BackColor.HasValue)
                {
                    defaultBack = config_.BackColor.Value;
                }
            }
            // Override again with additional values
            // Use caption font if not explicitly taken from design object
            if (bodyFont == null)
            {
                bodyFont = defaultFont;
            }
            // Use caption text color if not explicitly taken from design object
            if (!defaultText.HasValue)
            {
                defaultText = defaultFore;
            }
            // Use caption background color if not explicitly taken from design object
            if (!defaultBtn.HasValue)
            {
                defaultBtn = defaultBack;
            }

            // Icon size is 32x32 pixels by default
            int iconSize = 0;
            int bmapSize = 0;
            if (icon_ != MessageBoxIcon.None || (config_ != null && config_.Icon != null))
            {
                iconSize = 32;
                bmapSize = 32;
                _iconBox = new PictureBox();
                ((System.ComponentModel.ISupportInitialize)(_iconBox)).BeginInit();

                if (config_ != null && config_.Icon != null)
                {
                    _iconBox.Image = config_.Icon.ToBitmap();
                }
                else
                {
                    switch (icon_)
                    {
                        case MessageBoxIcon.Asterisk:
                            _iconBox.Image = SystemIcons.Asterisk.ToBitmap();
                            break;
                        case MessageBoxIcon.Hand:
                            _iconBox.Image = SystemIcons.Error.ToBitmap();
                            break;
                        case MessageBoxIcon.Question:
                            _iconBox.Image = SystemIcons.Question.ToBitmap();
                            break;
                        case MessageBoxIcon.Exclamation:
                            _iconBox.Image = SystemIcons.Warning.ToBitmap();
                            break;
                        default:
                            break;
                    }
                }
            }

            //
            // Numbers of buttons and captions
            //
            _numBtns = 0;
            btnCaptionKeys = GetButtonCaptionKeys(buttons_, withHelpButton_);
            if (btnCaptionKeys != null)
            {
                _numBtns = btnCaptionKeys.Length;
            }
            if (withHelpButton_)
            {
                if (_numBtns == 3 && _defaultBtn.HasValue && _defaultBtn.Value == MessageBoxDefaultButton.Button3)
                {
                    // Exception case of 3-button dialog box where the default button is only applicable
                    // to the 1st or 2nd buttons. Since the 3rd "Help" button is always at the right end,
                    // points to the next available 2nd button at the center.
                    _defaultBtn = MessageBoxDefaultButton.Button2;
                }
                else if (_numBtns == 2 && _defaultBtn.HasValue  && 
                         (_defaultBtn.Value == MessageBoxDefaultButton.Button3 || _defaultBtn.Value == MessageBoxDefaultButton.Button2))
                {
                    // Exception case of 2-button dialog box where the default button is only applicable
                    // to the 1st button. Since the  2nd "Help" button is always at the right end, 
                    // points to the next available 1st button at the left.
                    _defaultBtn = MessageBoxDefaultButton.Button1;
                }
            }
            else
            {
                if (_numBtns == 2 && _defaultBtn.HasValue && _defaultBtn.Value == MessageBoxDefaultButton.Button3)
                {
                    _defaultBtn = MessageBoxDefaultButton.Button2;
                }
                else if (_numBtns == 1 && _defaultBtn.HasValue && (_defaultBtn.Value == MessageBoxDefaultButton.Button3 || _defaultBtn.Value == MessageBoxDefaultButton.Button2))
                {
                    _defaultBtn = MessageBoxDefaultButton.Button1;
                }
            }

            btnCaptions = GetButtonCaptions(btnCaptionKeys);

            // Apply OEM branding
            design.ApplyTo(_msgForm, true);
            
            _msgForm.Font       = defaultFont;
            _msgForm.ForeColor  = defaultFore;
            _msgForm.BackColor  = defaultBack;
            _msgForm.CancelButton   = null;
            _msgForm.AcceptButton   = null;

            Icon iconToUse = null;
            if (config_ != null && config_.UseFormIcon)
            {
                if (config_.FormIcon != null)
                {
                    iconToUse = config_.FormIcon;
                }
                else
                {
                    if (owner_ != null)
                    {
                        iconToUse = owner_.Icon;
                    }
                    else if (Form.ActiveForm != null)
                    {
                        iconToUse = Form.ActiveForm.Icon;
                    }
                }
            }

            int prgBarHeight = 0;
            if (config_ != null && config_.ProgressBar != null)
            {
                prgBarHeight = config_.ProgressBar.Height;

                if (config_.ProgressBar.Maximum > 86400000)
                {
                    config_.ProgressBar.Maximum = 86400000;
                }
            }

            int chkBoxHeight = 0;
            if (config_ != null && config_.CheckBox != null)
            {
                chkBoxHeight = 1;
            }

            // Measure dimensions
            int margin, capWidth, btnHeight, btnWidth, formHeight, formWidth, textHeight, textWidth;
            MeasureSizes(defaultFont, bodyFont, caption_, iconToUse == null ? 0 : iconToUse.Width,
                         text_, btnCaptions, bmapSize, prgBarHeight, ref chkBoxHeight,
                         out margin, out capWidth, out btnHeight, out btnWidth,
                         out formHeight, out formWidth, out textHeight, out textWidth);

            if (config_ == null || config_.CheckBox == null)
            {
                chkBoxHeight = 0;
            }

            if (_formButtons != null)
            {
                DetachFocusHandlers(_formButtons);
            }
            _formButtons = new Button[_numBtns];

            //
            // Build user interface
            //

            // (1) Buttons at the bottom, centered horizontally
            int btnsWidth = margin + _numBtns * (btnWidth + margin);
            int btnX = margin;
            if (formWidth > btnsWidth)
            {
                btnX = btnX + (formWidth - btnsWidth) / 2;
            }

            int btnY = Max(textHeight, iconSize) + 2 * margin;

            // Create buttons on this form
            for (int index = 0; index < _numBtns; ++index)
            {
                AnchorStyles anchors = AnchorStyles.Bottom;
                if (index != (_numBtns - 1))
                {
                    anchors |= AnchorStyles.Left;
                }
                if (index != 0)
                {
                    anchors |= AnchorStyles.Right;
                }

                _formButtons[index] = new Button();
                design.ApplyTo(_formButtons[index]);

                string btnTag = btnCaptionKeys[index];

                _formButtons[index].Font       = bodyFont;
                _formButtons[index].ForeColor  = defaultText.Value;
                _formButtons[index].BackColor  = defaultBtn.Value;

                _formButtons[index].UseVisualStyleBackColor = true;
                _formButtons[index].Location = new Point(btnX, btnY);
                _formButtons[index].Name     = "_button" + (index + 1);
                _formButtons[index].RightToLeft = RightToLeft.Inherit;
                _formButtons[index].Size     = new Size(btnWidth, btnHeight);
                _formButtons[index].TabIndex = 2 + index;
                _formButtons[index].TabStop  = true;
                _formButtons[index].Text     = btnCaptions[index];
                _formButtons[index].Tag      = btnTag;
                _formButtons[index].Anchor   = anchors;

                _formButtons[index].Click   += ButtonOnClick;

                _msgForm.Controls.Add(_formButtons[index]);

                // Set the CacelButton property if the respective button is Cancel
                if (btnTag.Equals("buttonTextCancel", StringComparison.OrdinalIgnoreCase))
                {
                    _msgForm.CancelButton = _formButtons[index];
                }
                // Set the AcceptButton property if the respective button is OK or Yes
                else if (btnTag.Equals("buttonTextOK", StringComparison.OrdinalIgnoreCase) || btnTag.Equals("buttonTextYes", StringComparison.OrdinalIgnoreCase))
                {
                    _msgForm.AcceptButton = _formButtons[index];
                }

                btnX = btnX + btnWidth + margin;
            }

            AttachFocusHandlers(_formButtons);

            // (2) Icon at the far left top corner
            if (iconSize > 0)
            {
                btnX = margin;
                btnY = margin;
                if (textHeight > iconSize)
                {
                    btnY = margin + (textHeight - iconSize) / 2;
                }

                _iconBox.Location = new Point(btnX, btnY);
                _iconBox.Anchor   = (AnchorStyles.Top | AnchorStyles.Left);
                _iconBox.Name     = "_iconBox";
                _iconBox.Size     = new Size(bmapSize, iconSize);
                _iconBox.TabIndex = 0;
                _iconBox.TabStop  = false;

                _msgForm.Controls.Add(_iconBox);

                ((System.ComponentModel.ISupportInitialize)(_iconBox)).EndInit();
            }

            // (3) Main Text
            btnX = margin;
            if (bmapSize > 0)
            {
                btnX = btnX + bmapSize + margin / 2;
            }
            btnY = margin;
            if (iconSize > textHeight)
            {
                btnY = margin + (iconSize - textHeight) / 2;
            }

            _labelText = new Label();
            design.ApplyTo(_labelText);

            _labelText.AutoSize    = false;
            _labelText.BorderStyle = BorderStyle.None;
            _labelText.Location    = new Point(btnX, btnY);
            _labelText.Name        = "_labelText";
            _labelText.RightToLeft = RightToLeft.Inherit;
            _labelText.Size        = new Size(textWidth, textHeight);
            _labelText.TabIndex    = 1;
            _labelText.Font        = defaultFont;
            _labelText.ForeColor   = defaultFore;
            _labelText.BackColor   = defaultBack;
            _labelText.Text        = text_;
            _labelText.TextAlign   = ContentAlignment.MiddleLeft;
            _labelText.Anchor      = (AnchorStyles.Top | AnchorStyles.Left);

            _msgForm.Controls.Add(_labelText);

            // (4) CheckBox at the bottom left
            if (config_ != null && config_.CheckBox != null)
            {
                btnX = margin;
                btnY = ((formHeight - prgBarHeight) - chkBoxHeight) - (int)((0.2 * margin));

                config_.CheckBox.Location   = new Point(btnX, btnY);
                config_.CheckBox.RightToLeft = RightToLeft.Inherit;
                config_.CheckBox.Size       = new Size(formWidth-  2 * margin, chkBoxHeight);
                config_.CheckBox.Font       = defaultFont;
                config_.CheckBox.ForeColor  = defaultFore;
                config_.CheckBox.BackColor  = defaultBack;
                config_.CheckBox.Anchor     = (AnchorStyles.Bottom | AnchorStyles.Left);

                _msgForm.Controls.Add(config_.CheckBox);
            }

            // (5) Progress bar at the bottom left
            if (config_ != null && config_.ProgressBar != null)
            {
                _progress = config_.ProgressBar;

                btnX = margin;
                btnY = (formHeight - prgBarHeight) - (int)((0.2 * margin));

                _progress.Location    = new Point(btnX, btnY);
                _progress.Size        = new Size(formWidth - 2 * margin, prgBarHeight);

                _progress.Minimum     = 0;
                _progress.Value       = _progress.Maximum;

                _progress.AutoSize    = true;
                _progress.TabStop     = false;

                _progress.Anchor      = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

                _msgForm.Controls.Add(_progress);

                _timer = new System.Threading.Timer(TimerTick, null, TimerInterval, TimerInterval);
            }

            // Message box appearance
            if (config_ != null)
            {
                if (config_.UseAutomaticOwner && owner_ == null)
                {
                    owner_ = Form.ActiveForm;
                }
            }

            _msgForm.AllowTransparency = true;
            _msgForm.AutoScaleDimensions = _msgForm.CurrentAutoScaleDimensions;
            _msgForm.AutoScaleMode = AutoScaleMode.Font;
            _msgForm.AutoSize = false;
            _msgForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Mono sizes a form whose ClientSize came before its handle short by the caption on its first show.
                IntPtr handle = _msgForm.Handle;
            }
            _msgForm.ClientSize = new Size(formWidth, formHeight);
            _msgForm.MinimumSize = new Size(formWidth, formHeight);
            _msgForm.ControlBox = false;
            _msgForm.DialogResult = DialogResult.None;
            _msgForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            if (iconToUse != null)
            {
                _msgForm.Icon = iconToUse;
                _msgForm.ShowIcon = true;
            }
            else
            {
                _msgForm.Icon = null;
                _msgForm.ShowIcon = false;
            }
            _msgForm.MaximizeBox = false;
            _msgForm.MinimizeBox = false;
            _msgForm.DisableCloseButton(true);
            _msgForm.Name = "TaldetecMsgBox";
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                _msgForm.RightToLeft = RightToLeft.Yes;
                _msgForm.RightToLeftLayout = true;
            }
            else
            {
                _msgForm.RightToLeft = RightToLeft.No;
                _msgForm.RightToLeftLayout = false;
            }
            _msgForm.ShowInTaskbar = false;
            _msgForm.Text = caption_;
            _msgForm.KeyPreview = true;
            _msgForm.TopMost = true;

            // Center the form on its owner if requested, otherwise on the screen
            if (config_ != null && config_.CenterToOwner && owner_ != null)
            {                
                _msgForm.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                _msgForm.StartPosition = FormStartPosition.CenterScreen;
            }

            _msgForm.Opacity = 1.0;
            if (config_ != null && (config_.Opacity >= 0.0 && config_.Opacity <= 1.0))
            {
                _msgForm.Opacity = config_.Opacity;
            }

            lock (_lockObject)
            {
                if (_attachHandlers)
                {
                    _msgForm.FormClosing += FormOnClosing;
                    _msgForm.Activated   += FormOnActivated;
                    _attachHandlers = false;
                }
            }

            // Set default button
            SetDefaultButton();

            _msgForm.ResumeLayout(false);          
        }
        #endregion

        #region Show()
        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_)
        {
            // Only this overload passes false rather than null for the help-button flag, so the
            // custom box never adds Help here. With no help path or keyword, a null flag would
            // leave Help out as well. On the system path the flag is not used, because options are
            // null.
            return ShowInternal(null, text_,
                                null, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, false,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_)
        {
            // Owner overloads forward the window unchanged. The custom path treats it as a Form
            // only for centering, the form icon and the automatic owner, while ShowDialog still
            // receives the original window.
            return ShowInternal(owner_, text_,
                                null, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_)
        {
            // Defaults here are one OK button, no icon and no default-button choice. The system
            // path turns the missing choice into Button1; the custom path leaves no button drawn
            // as default until one takes focus.
            return ShowInternal(null, text_,
                                caption_, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_)
        {
            return ShowInternal(owner_, text_,
                                caption_, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_)
        {
            // The button set decides the custom layout: GetButtonCaptionKeys yields one to three
            // keys, and with more than one button the custom form refuses a user close that no
            // button caused.
            return ShowInternal(null, text_,
                                caption_, buttons_, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_, MessageBoxButtons buttons_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_)
        {
            // In the custom form the icon becomes a 32-pixel picture at the top left. Asterisk,
            // Hand, Question and Exclamation map to system icons, and Information, Error, Stop and
            // Warning share those enum values. A config icon, when set, takes its place.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_,
                                        string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_)
        {
            // Same as the ownerless icon overload, with the owner forwarded for ShowDialog and, if
            // it is a Form, for centering and the form icon.
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_)
        {
            // From here on the default button is a real value. On the custom path,
            // InitializeComponent moves a request that points past the non-Help buttons back onto
            // a valid one; for example, OKCancel with Button3 becomes Button2.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_)
        {
            // Passing options_ switches the system path to the MessageBox.Show overloads that take
            // MessageBoxOptions. The custom path never sees options_, since InitializeComponent
            // takes no such argument.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="displayHelpButton_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        bool displayHelpButton_)
        {
            // An explicit help-button flag wins over any help path on the custom path. On the
            // system path it is honoured only in the ownerless branch, which is the case for this
            // overload.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, displayHelpButton_,
                                HelpNavigator.TableOfContents, null, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_)
        {
            // A help path without a keyword uses HelpNavigator.TableOfContents with no parameter.
            // On the custom path, the missing flag plus this path adds a Help button even if the
            // file does not exist; GetHelpFilePath then searches the entry assembly for a help
            // namespace instead.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, helpFilePath_, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, helpFilePath_, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_)
        {
            // The navigator is stored and handed to Help.ShowHelp when the Help button is clicked.
            // With no keyword and no parameter, a null object is passed with it.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, string helpKeyword_)
        {
            // Supplying a keyword forces HelpNavigator.KeywordIndex, so a caller cannot pick
            // another navigator together with a keyword.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.KeywordIndex, helpFilePath_, helpKeyword_, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, string helpKeyword_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.KeywordIndex, helpFilePath_, helpKeyword_, null, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="helpParam_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, object helpParam_)
        {
            // helpParam_ is used only when no keyword is set. The system path picks the navigator
            // overload because helpKeyword_ is null, and ShowHelp passes the parameter where a
            // keyword would otherwise go.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, helpParam_, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="helpParam_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, object helpParam_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, helpParam_, null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, TaldetecMsgBoxConfig config_)
        {
            // Config overloads pass config_ through. Besides design and extra controls, a non-null
            // config decides between system and custom display through its own
            // UseSystemMessageBox.
            return ShowInternal(null, text_,
                                null, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, TaldetecMsgBoxConfig config_)
        {
            // With an owner and a config, UseAutomaticOwner only fills in Form.ActiveForm when
            // owner_ is not a Form. CenterToOwner then centers the dialog on whichever Form owner
            // resulted.
            return ShowInternal(owner_, text_,
                                null, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_, TaldetecMsgBoxConfig config_)
        {
            // A config can add a picture even here: with MessageBoxIcon.None, a non-null config
            // Icon still makes InitializeComponent reserve the 32-pixel icon column.
            return ShowInternal(null, text_,
                                caption_, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, MessageBoxButtons.OK, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, TaldetecMsgBoxConfig config_)
        {
            // A config carrying a CheckBox or ProgressBar gets those controls placed just above
            // the bottom edge. The progress bar also starts a countdown that closes the dialog
            // with the default button's result.
            return ShowInternal(null, text_,
                                caption_, buttons_, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_, MessageBoxButtons buttons_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, MessageBoxIcon.None, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_,
                                        string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, null,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                null, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="displayHelpButton_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        bool displayHelpButton_, TaldetecMsgBoxConfig config_)
        {
            // If the config selects the system box, this help flag reaches MessageBox.Show only
            // because there is no owner and options are set.
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, displayHelpButton_,
                                HelpNavigator.TableOfContents, null, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, helpFilePath_, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.TableOfContents, helpFilePath_, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, string helpKeyword_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.KeywordIndex, helpFilePath_, helpKeyword_, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, string helpKeyword_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                HelpNavigator.KeywordIndex, helpFilePath_, helpKeyword_, null, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="helpParam_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, object helpParam_, TaldetecMsgBoxConfig config_)
        {
            return ShowInternal(null, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, helpParam_, config_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpNavigator_"></param>
        /// <param name="helpParam_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner_, string text_, string caption_,
                                        MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton defaultButton_, MessageBoxOptions options_,
                                        string helpFilePath_, HelpNavigator helpNavigator_, object helpParam_, TaldetecMsgBoxConfig config_)
        {
            // The widest overload: every argument reaches ShowInternal, and only the help keyword
            // is fixed to null.
            return ShowInternal(owner_, text_,
                                caption_, buttons_, icon_, defaultButton_,
                                options_, null,
                                helpNavigator_, helpFilePath_, null, helpParam_, config_);
        }
        #endregion

        #region Show Dialog
        /// <summary>
        /// 
        /// </summary>
        /// <param name="owner_"></param>
        /// <param name="text_"></param>
        /// <param name="caption_"></param>
        /// <param name="buttons_"></param>
        /// <param name="icon_"></param>
        /// <param name="defaultButton_"></param>
        /// <param name="options_"></param>
        /// <param name="displayHelpButton_"></param>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpKeyword_"></param>
        /// <param name="helpParam_"></param>
        /// <param name="config_"></param>
        /// <returns></returns>
        private static DialogResult ShowInternal(IWin32Window owner_, string text_,
                                                 string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_, MessageBoxDefaultButton? defaultButton_,
                                                 MessageBoxOptions? options_, bool? displayHelpButton_,
                                                 HelpNavigator helpNavigator_, string helpFilePath_, string helpKeyword_, object helpParam_,
                                                 TaldetecMsgBoxConfig config_)
        {
            // The per-call config, if present, fully decides the path; otherwise the static
            // property does. Example: with UseSystemMessageBox true and a config whose flag is
            // false, the custom form is shown.
            bool useSystemMsgBox = UseSystemMessageBox;
            if (config_ != null)
            {
                useSystemMsgBox = config_.UseSystemMessageBox;
            }

            // The system path passes arguments straight to MessageBox.Show, so design, fonts,
            // check box, progress bar and config icons have no effect there.
            if (useSystemMsgBox)
            {
                if (!defaultButton_.HasValue)
                {
                    // Every system call below passes a default button explicitly, so a missing
                    // choice becomes Button1.
                    defaultButton_ = MessageBoxDefaultButton.Button1;
                }

                // Use System.Windows.Form.MessageBox.Show instead
                if (owner_ == null)
                {
                    if (options_.HasValue)
                    {
                        // In the ownerless branch an explicit help flag takes priority over a help
                        // path. The overloads that pass the flag pass no help path, so no help
                        // data is dropped by this order.
                        if (displayHelpButton_.HasValue)
                        {
                            _answer = System.Windows.Forms.MessageBox.Show(text_, caption_, buttons_, icon_, 
                                                                           defaultButton_.Value, options_.Value, displayHelpButton_.Value);
                        }
                        else
                        {
                            // helpFilePath_ reaches MessageBox.Show exactly as given; the fallback
                            // search in GetHelpFilePath runs only on the custom path.
                            if (helpFilePath_ != null)
                            {
                                // A keyword selects the keyword overload. Otherwise the navigator
                                // and parameter are passed, which with the defaults means
                                // TableOfContents and null.
                                if (helpKeyword_ != null)
                                {
                                    _answer = System.Windows.Forms.MessageBox.Show(text_, caption_, buttons_, icon_,
                                                                                   defaultButton_.Value, options_.Value, helpFilePath_, helpKeyword_);
                                }
                                else
                                {
                                    _answer = System.Windows.Forms.MessageBox.Show(text_, caption_, buttons_, icon_,
                                                                                   defaultButton_.Value, options_.Value, helpFilePath_, helpNavigator_, helpParam_);
                                }
                            }
                            else
                            {
                                _answer = System.Windows.Forms.MessageBox.Show(text_, caption_, buttons_, icon_,
                                                                               defaultButton_.Value, options_.Value);
                            }
                        }
                    }
                    else
                    {
                        // Without options no help arguments are forwarded; every shown overload
                        // that carries help data also carries options.
                        _answer = System.Windows.Forms.MessageBox.Show(text_, caption_, buttons_, icon_, defaultButton_.Value);
                    }
                }
                else
                {
                    // The owner branch mirrors the ownerless one except that it has no case for
                    // the help flag. No shown overload passes an owner together with that flag.
                    if (options_.HasValue)
                    {
                        if (helpFilePath_ != null)
                        {
                            if (helpKeyword_ != null)
                            {
                                _answer = System.Windows.Forms.MessageBox.Show(owner_, text_, caption_, buttons_, icon_,
                                                                               defaultButton_.Value, options_.Value, helpFilePath_, helpKeyword_);
                            }
                            else
                            {
                                _answer = System.Windows.Forms.MessageBox.Show(owner_, text_, caption_, buttons_, icon_,
                                                                               defaultButton_.Value, options_.Value, helpFilePath_, helpNavigator_, helpParam_);
                            }
                        }
                        else
                        {
                            _answer = System.Windows.Forms.MessageBox.Show(owner_, text_, caption_, buttons_, icon_,
                                                                           defaultButton_.Value, options_.Value);
                        }
                    }
                    else
                    {
                        _answer = System.Windows.Forms.MessageBox.Show(owner_, text_, caption_, buttons_, icon_, defaultButton_.Value);
                    }
                }
            }
            else
            {
                // An explicit flag wins; otherwise any help path or keyword adds a Help button.
                // Example: a path with no flag gives a Help button even when the file is missing,
                // because the path is only resolved later in InitializeComponent.
                bool withHelpButton = false;
                if (displayHelpButton_.HasValue)
                {
                    withHelpButton = displayHelpButton_.Value;
                }
                else if(helpFilePath_ != null || helpKeyword_ != null)
                {
                    withHelpButton = true;
                }

                // Use internally custom message box
                InitializeComponent(owner_ as Form, text_, caption_, buttons_, icon_, defaultButton_, withHelpButton,
                                    helpNavigator_, helpFilePath_, helpKeyword_, helpParam_, config_);

                // InitializeComponent received owner_ cast to Form, so a non-Form window counted
                // as no owner for icon, centering and automatic owner. The original window is
                // still what ShowDialog gets below.
                if (owner_ == null)
                {
                    // ShowDialog blocks until ButtonOnClick or FormOnClosing has left a
                    // DialogResult on the shared form.
                    _answer = _msgForm.ShowDialog();
                }
                else
                {
                    _answer = _msgForm.ShowDialog(owner_);
                }
            }
            // _answer is shared and the next display overwrites it; the enum value returned here
            // is already the caller's own copy.
            return _answer;
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="buttons_"></param>
        private static void AttachFocusHandlers(Button[] buttons_)
        {
            // Null arrays are ignored. Each button's GotFocus is tied to ButtonOnGotFocus after
            // all buttons are built, so later focus changes drive AcceptButton.
            if (buttons_ == null)
                return;

            foreach (Button btn in buttons_)
            {
                btn.GotFocus += ButtonOnGotFocus;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="buttons_"></param>
        private static void DetachFocusHandlers(Button[] buttons_)
        {
            // InitializeComponent runs this on the previous display's array before replacing it,
            // so old buttons no longer call the shared handler that writes to the current form.
            if (buttons_ == null)
                return;

            foreach (Button btn in buttons_)
            {
                btn.GotFocus -= ButtonOnGotFocus;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        private static void ButtonOnGotFocus(object sender_, EventArgs evArgs_)
        {
            // Keeps AcceptButton on the button that last took focus, so Enter follows focus. When
            // Cancel takes focus, the previous AcceptButton stays. Example: in YesNoCancel,
            // tabbing from Yes to No makes No the AcceptButton, and tabbing on to Cancel leaves No
            // in place.
            Button btn = sender_ as Button;
            if (_msgForm.CancelButton == null || (_msgForm.CancelButton != btn))
            {
                _msgForm.AcceptButton = btn;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        private static void ButtonOnClick(object sender_, EventArgs evArgs_)
        {
            // Non-button senders are ignored. The tag holds the caption key set in
            // InitializeComponent, and that key decides whether the click opens help or ends the
            // dialog.
            Button btn = sender_ as Button;
            if (btn == null)
                return;

            string btnTag = btn.Tag as string;
            if (btnTag != null && btnTag.Equals("buttonTextHelp", StringComparison.OrdinalIgnoreCase))
            {
                // If it's a HELP button, don't close and stay on the form.
                // But stop the progress bar.
                if (_progress != null)
                {
                    // Setting Value back to Maximum starts the countdown over from full, while the
                    // timer keeps ticking.
                    _progress.Value = _progress.Maximum;
                }

                // Uses the help settings stored by InitializeComponent, with the path already
                // resolved through GetHelpFilePath.
                ShowHelp(_helpFilePath, _helpNavigator, _helpKeyWord, _helpParam);
            }
            else
            {
                // DialogResult is set before Close so that ShowDialog returns it. _buttonPressed
                // tells FormOnClosing to allow the close and to keep this result.
                // Set first: Mono raises FormClosing as soon as a modal form gets its DialogResult.
                _buttonPressed = true;
                _msgForm.DialogResult = GetDialogResult(btnTag);
                _msgForm.Close();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private static void SetDefaultButton()
        {
            // Remove default buttons
            for (int btnIndex = 0; btnIndex < _numBtns; ++btnIndex)
            {
                // Every button is first reset to the non-default look, so a default drawn during
                // an earlier activation does not stay visible beside the new one.
                SetButtonDefault(_formButtons[btnIndex], false);
            }

            // With no requested default, nothing is marked or focused here, and FormOnClosing
            // falls back to the first button for its result.
            if (!_defaultBtn.HasValue)
                return;
            
            if (_defaultBtn.Value == MessageBoxDefaultButton.Button1)
            {
                // Button1 to Button3 map to indices 0 to 2. InitializeComponent has already
                // lowered requests that would land on the Help button or past the button count.
                // Example: OK plus Help with Button2 becomes Button1.
                SetButtonDefault(_formButtons[0]);
            }
            else if (_defaultBtn.Value == MessageBoxDefaultButton.Button2)
            {
                SetButtonDefault(_formButtons[1]);
            }
            else if (_defaultBtn.Value == MessageBoxDefaultButton.Button3)
            {
                SetButtonDefault(_formButtons[2]);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="btn_"></param>
        /// <param name="setDefault_"></param>
        private static void SetButtonDefault(Button btn_, bool setDefault_ = true)
        {
            // Null buttons are skipped, so an empty slot does not throw here.
            if (btn_ == null)
                return;

            // When called off the UI thread, the same call is re-run on the button's thread with
            // the same arguments.
            if (btn_.InvokeRequired)
            {
                btn_.Invoke(new Action(() => SetButtonDefault(btn_, setDefault_)));
            }
            else
            {
                try
                {
                    // This function changes the appearance of the button to that of a default button when setDefault_ is true.
                    btn_.NotifyDefault(setDefault_); 

                    // Making the button the active control gives it focus. That raises GotFocus,
                    // and ButtonOnGotFocus then makes it the AcceptButton unless it is the Cancel
                    // button.
                    if (setDefault_)
                    {
                        if (_msgForm.InvokeRequired)
                        {
                            _msgForm.Invoke(new Action(() =>
                            {
                                _msgForm.ActiveControl = btn_;
                            }));
                        }
                        else
                        {
                            _msgForm.ActiveControl = btn_;
                        }
                    }
                }
                catch
                {
                    // Exception is thrown if the MyMsgBoxForm windows have already closed.
                    // Just ignore it.
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        private static void FormOnActivated(object sender_, EventArgs evArgs_)
        {
            // Runs on every activation, including the first show and each return from a help
            // window, so focus and the default look go back to the default button each time.
            SetDefaultButton();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        private static void FormOnClosing(object sender_, FormClosingEventArgs evArgs_)
        {
            // A user close with no click and no timeout is refused when there is more than one
            // button, since no single answer follows from it. With one button, such a close goes
            // on and takes that button's result below. Closes from ButtonOnClick and TimerTick
            // pass because those set _buttonPressed or _timedOut first; other close reasons also
            // pass.
            if (evArgs_.CloseReason == CloseReason.UserClosing && !_buttonPressed && !_timedOut && _numBtns > 1)
            {
                evArgs_.Cancel = true;
                return;
            }

            // The countdown stops once the close is allowed. A vetoed close returns above, before
            // this point, so the timer and controls stay in place.
            if (_timer != null)
            {
                _timer.Dispose();
            }

            // When no button was clicked (timeout, a permitted user close or another close
            // reason), the answer is the default button's. Example: YesNo with Button2 as default
            // times out; index 1 holds buttonTextNo and the dialog returns No. With no default,
            // index 0 is used.
            if (!_buttonPressed)
            {
                int index = 0;
                if (_defaultBtn.HasValue && _defaultBtn.Value == MessageBoxDefaultButton.Button2)
                {
                    index = 1;
                }
                else if (_defaultBtn.HasValue && _defaultBtn.Value == MessageBoxDefaultButton.Button3)
                {
                    index = 2;
                }

                string tag = _formButtons[index].Tag as string;
                _msgForm.DialogResult = GetDialogResult(tag);
            }

            // Controls are removed from last to first so the indices stay valid while removing.
            // This empties the shared form so the next InitializeComponent adds fresh controls.
            // The caller's CheckBox and ProgressBar are removed too; RemoveAt does not dispose
            // them, so their state can still be read after Show returns.
            int lastIndex = _msgForm.Controls.Count - 1;   // MyMsgBoxForm.Controls.Count: Count of child controls
            for (int ctrlIndex = lastIndex; ctrlIndex >= 0; --ctrlIndex)
            {
                _msgForm.Controls.RemoveAt(ctrlIndex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="btnCaptionKey_"></param>
        /// <returns></returns>
        private static string GetButtonCaption(string btnCaptionKey_)
        {
            // Keys are compared ignoring case. Each known key's caption comes from an ml.ml_string
            // call made with a number and an English text, where the ampersand marks the
            // access-key letter in WinForms button text.
            string ret = null;

            // Resource for each language
            if (btnCaptionKey_.Equals("buttonTextAbort", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(130, "&Abort");
            }
            else if (btnCaptionKey_.Equals("buttonTextCancel", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(144, "&Cancel");
            }
            else if (btnCaptionKey_.Equals("buttonTextIgnore", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(146, "&Ignore");
            }
            else if (btnCaptionKey_.Equals("buttonTextNo", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(493, "&No");
            }
            else if (btnCaptionKey_.Equals("buttonTextOK", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(147, "&OK");
            }
            else if (btnCaptionKey_.Equals("buttonTextRetry", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(150, "&Retry");
            }
            else if (btnCaptionKey_.Equals("buttonTextTryAgain", StringComparison.OrdinalIgnoreCase))
            {
                // TryAgain uses the same call as Retry, so both buttons show the same caption.
                ret = ml.ml_string(150, "&Retry");
            }
            else if (btnCaptionKey_.Equals("buttonTextYes", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(173, "&Yes");
            }
            else if (btnCaptionKey_.Equals("buttonTextHelp", StringComparison.OrdinalIgnoreCase))
            {
                ret = ml.ml_string(76, "&Help");
            }

            // Unknown keys, and null or empty results, fall back to the key without its buttonText
            // prefix; for example, buttonTextContinue becomes Continue.
            if (string.IsNullOrEmpty(ret))
            {
                ret = btnCaptionKey_.Replace("buttonText", string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="btnCaptionKeys_"></param>
        /// <returns></returns>
        private static string[] GetButtonCaptions(string[] btnCaptionKeys_)
        {
            // Null or empty keys give null rather than an empty array; MeasureSizes treats null as
            // no buttons.
            if (btnCaptionKeys_ == null || btnCaptionKeys_.Length == 0)
            {
                return null;
            }

            string[] ret = new string[btnCaptionKeys_.Length];

            for (int index = 0; index < btnCaptionKeys_.Length; ++index)
            {
                ret[index] = GetButtonCaption(btnCaptionKeys_[index]);
            }

            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tag_"></param>
        /// <returns></returns>
        private static DialogResult GetDialogResult(string tag_)
        {
            // Maps a button key back to a DialogResult. A null or empty tag and any unknown key,
            // the Help key included, yield None.
            if (string.IsNullOrEmpty(tag_))
            {
                return DialogResult.None;
            }

            DialogResult ret = DialogResult.None;

            if (tag_.Equals("buttonTextAbort", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.Abort;
            }
            else if (tag_.Equals("buttonTextCancel", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.Cancel;
            }
            else if (tag_.Equals("buttonTextIgnore", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.Ignore;
            }
            else if (tag_.Equals("buttonTextNo", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.No;
            }
            else if (tag_.Equals("buttonTextOK", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.OK;
            }
            else if (tag_.Equals("buttonTextRetry", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.Retry;
            }
            else if (tag_.Equals("buttonTextTryAgain", StringComparison.OrdinalIgnoreCase))
            {
                // TryAgain shares Retry's result, matching its shared caption.
                ret = DialogResult.Retry;
            }
            else if (tag_.Equals("buttonTextYes", StringComparison.OrdinalIgnoreCase))
            {
                ret = DialogResult.Yes;
            }
            // Don't change the dialog result when the "HELP" button is pressed

            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="filePath_"></param>
        /// <returns></returns>
        private static string GetHelpFilePath(string filePath_)
        {
            // An existing file that is passed in is used as is. A null, empty or non-existing path
            // triggers the search below, and the search result replaces it.
            bool isValidHelpPath = !string.IsNullOrEmpty(filePath_) && File.Exists(filePath_);
            if (isValidHelpPath)
            {
                return filePath_;
            }

            // Otherwise look for a HelpProvider on a form of the entry assembly
            try
            {
                // Scans the entry assembly for form classes with a HelpProvider field, creates
                // each candidate through its parameterless constructor, and returns the first
                // non-null HelpNamespace read from one.
                Assembly entryAsm = AssemblyInformation.GetEntryAssembly();
                Type[] types = entryAsm.GetTypes();
                foreach (Type t in types)
                {
                    // Only types whose direct base type is Form qualify; a form deriving from
                    // another form class is not examined.
                    if (t.BaseType != null && t.BaseType == typeof(Form))
                    {
                        FieldInfo[] infos = t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                        foreach (FieldInfo info in infos)
                        {
                            if (info.FieldType == typeof(HelpProvider))
                            {
                                // Create instance of the form using default constructor
                                var fobj = Activator.CreateInstance(t);
                                // The field is read from a new instance, so only a HelpProvider
                                // assigned during construction is seen.
                                HelpProvider helpVal = info.GetValue(fobj) as HelpProvider;   // Read HelpProvider field value from the instance.
                                if (helpVal != null && helpVal.HelpNamespace != null)
                                {
                                    return helpVal.HelpNamespace;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when nothing qualifies or when anything in the scan throws. The catch sits
            // outside the loops, so one form that cannot be created ends the whole search.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="buttons_"></param>
        /// <param name="withHelpButton_"></param>
        /// <returns></returns>
        private static string[] GetButtonCaptionKeys(MessageBoxButtons buttons_, bool withHelpButton_ = false)
        {
            string[] ret = null;

            int btnCnt = 0;
            // This first pass only counts: three for AbortRetryIgnore and YesNoCancel, two for
            // OKCancel, YesNo and RetryCancel, one for OK, and zero for any other value.
            switch (buttons_)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.YesNoCancel:
                    {
                        btnCnt = 3;
                    }
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.RetryCancel:
                    {
                        btnCnt = 2;
                    }
                    break;
                case MessageBoxButtons.OK:
                    {
                        btnCnt = 1;
                    }
                    break;
                default:
                    break;
            }

            // The Help slot is added to the count, so it always ends up last.
            if (withHelpButton_)
            {
                ++btnCnt;
            }

            // With zero buttons and no Help the result is null, which callers read as zero
            // buttons.
            if (btnCnt > 0)
            {
                ret = new string[btnCnt];

                switch (buttons_)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        {
                            ret[0] = "buttonTextAbort";
                            ret[1] = "buttonTextRetry";
                            ret[2] = "buttonTextIgnore";
                        }
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        {
                            ret[0] = "buttonTextYes";
                            ret[1] = "buttonTextNo";
                            ret[2] = "buttonTextCancel";
                        }
                        break;
                    case MessageBoxButtons.OKCancel:
                        {
                            ret[0] = "buttonTextOK";
                            ret[1] = "buttonTextCancel";
                        }
                        break;
                    case MessageBoxButtons.RetryCancel:
                        {
                            ret[0] = "buttonTextRetry";
                            ret[1] = "buttonTextCancel";
                        }
                        break;
                    case MessageBoxButtons.YesNo:
                        {
                            ret[0] = "buttonTextYes";
                            ret[1] = "buttonTextNo";
                        }
                        break;
                    case MessageBoxButtons.OK:
                        {
                            ret[0] = "buttonTextOK";
                        }
                        break;
                    default:
                        break;
                }

                if (withHelpButton_)
                {
                    // Example: YesNo with Help gives Yes, No, Help. An unlisted button set with
                    // Help gives only Help, because the second switch fills nothing.
                    ret[btnCnt - 1] = "buttonTextHelp";
                }
            }

            return ret;
        }

        /// <summary>
        /// QS2G MessageBox layout class.
        /// Since the default MessageBox is a kind of Form, the new class of a type Form makes it easier to modify the code.
        /// </summary>
        internal class MyMsgBoxForm : Form
        {            
            public MyMsgBoxForm()
            {               
                // KeyPreview lets the form see Alt+F4 in KeyDown before the focused button does.
                this.KeyPreview = true;
                this.KeyDown += OnKeyDown;
            }

            private void OnKeyDown(object sender_, KeyEventArgs evArgs_)
            {
                // Alt + F4 acts as the Cancel button instead of closing the messagebox
                if (evArgs_.Alt == true && evArgs_.KeyCode == Keys.F4)
                {
                    evArgs_.Handled = true;
                    // Alt+F4 becomes a click on the Cancel button when there is one, which ends
                    // the dialog through ButtonOnClick with Cancel as the result. Without a Cancel
                    // button, only Handled is set.
                    if (this.CancelButton != null)
                    {
                        this.CancelButton.PerformClick();
                    }
                }
            }

            private const int WS_SYSMENU = 0x00080000; // System menus
            private const int CP_NOCLOSE_BUTTON = 0x0200; // to disable close button

            protected override CreateParams CreateParams
            {
                get
                {
                    // The window is created with a system menu and the no-close class style;
                    // DisableCloseButton, called from InitializeComponent, also greys the Close
                    // item of that menu.
                    CreateParams cp = base.CreateParams;
                    cp.Style |= WS_SYSMENU;
                    cp.ClassStyle |= CP_NOCLOSE_BUTTON;     // disable close button; enable system menus

                    return cp;
                }
            }

            /// <summary>
            /// Disable the close button (X)
            /// </summary>
            /// <param name="disable_"></param>
            public bool DisableCloseButton(bool disable_ = true)
            {
                bool ret = false;

                try
                {
                    // Reading Handle creates the window handle if it does not exist yet. A zero
                    // menu handle makes the method return false without changing anything.
                    IntPtr hMenu = User32.GetSystemMenu(this.Handle, false);
                    if (hMenu.ToInt64() != 0)
                    {
                        User32.MenuFlag flag = User32.MenuFlag.None;
                        if (disable_)
                        {
                            flag |= User32.MenuFlag.MF_GRAYED;
                        }
                        else
                        {
                            flag |= User32.MenuFlag.None;
                        }

                        // Greys or re-enables SC_CLOSE and redraws the menu bar; any exception on
                        // the way makes the result false.
                        User32.EnableMenuItem(hMenu, User32.WmSysCommand.SC_CLOSE, flag);
                        User32.DrawMenuBar(this.Handle);

                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }

                return ret;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="x1_"></param>
        /// <param name="x2_"></param>
        /// <param name="x3_"></param>
        /// <returns></returns>
        private static int Max(int x1_, int x2_, int x3_ = int.MinValue)
        {
            // The third argument defaults to int.MinValue, so a two-argument call returns the
            // larger of two; for example, Max(42, 32) is 42.
            int ret = x1_;
            if (x2_ > ret)
            {
                ret = x2_;
            }
            if (x3_ > ret)
            {
                ret = x3_;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="x1_"></param>
        /// <param name="x2_"></param>
        /// <param name="x3_"></param>
        /// <returns></returns>
        private static int Min(int x1_, int x2_, int x3_ = int.MaxValue)
        {
            // The third argument defaults to int.MaxValue, so a two-argument call returns the
            // smaller of two.
            int ret = x1_;
            if (x2_ < ret)
            {
                ret = x2_;
            }
            if (x3_ < ret)
            {
                ret = x3_;
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="btnFont_"></param>
        /// <param name="btnCaptions_"></param>
        /// <returns></returns>
        private static SizeF MeasureButtonSizes(Font btnFont_, string[] btnCaptions_)
        {
            // !! Mind it : btnWidth is determined with the longest width and is reflected to all buttons.!!
            int btnWidth  = 1;
            // Both sizes start at 1 so the result is never zero. The widest and the tallest
            // caption, truncated to whole pixels, set one size for every button.
            int btnHeight = 1;

            foreach (string btnCaption in btnCaptions_)
            {
                SizeF btnTxtSize = MeasureString(btnCaption, btnFont_);
                if (btnTxtSize.Width > btnWidth)
                {
                    btnWidth = (int)(btnTxtSize.Width);
                }
                if (btnTxtSize.Height > btnHeight)
                {
                    btnHeight = (int)(btnTxtSize.Height);
                }
            }

            // Example: a widest caption 50.7 wide and a tallest 15.3 high give 50 and 15, scaled
            // to 80 by 26. MeasureSizes then still raises these to the minimum sizes.
            SizeF btnSizes = new SizeF((int)(1.6f * btnWidth), (int)(1.75f * btnHeight));  // 1.6 magic number comes from a lot of testings.
            return btnSizes;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="btnFont_"></param>
        /// <returns></returns>
        private static SizeF MeasureAllButtonSizes(Font btnFont_)
        {
            // Measures every caption this class can produce, Help included, so the size returned
            // fits any button regardless of which set is shown.
            string[] allBtns = { "buttonTextAbort", "buttonTextCancel", "buttonTextIgnore", "buttonTextNo", "buttonTextOK", "buttonTextRetry", "buttonTextTryAgain", "buttonTextYes", "buttonTextHelp" };
            string[] btnCaptions = GetButtonCaptions(allBtns);

            return MeasureButtonSizes(btnFont_, btnCaptions);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="textFont_"></param>
        /// <param name="btnFont_"></param>
        /// <param name="caption_"></param>
        /// <param name="formIconSize_"></param>
        /// <param name="text_"></param>
        /// <param name="btnCaptions_"></param>
        /// <param name="iconSize_"></param>
        /// <param name="progressHeight_"></param>
        /// <param name="checkHeight_"></param>
        /// <param name="margin_"></param>
        /// <param name="captionWidth_"></param>
        /// <param name="btnHeight_"></param>
        /// <param name="btnWidth_"></param>
        /// <param name="formHeight_"></param>
        /// <param name="formWidth_"></param>
        /// <param name="textHeight_"></param>
        /// <param name="textWidth_"></param>
        private static void MeasureSizes(Font textFont_, Font btnFont_,
                                         string caption_, int formIconSize_,
                                         string text_, string[] btnCaptions_,
                                         int iconSize_, int progressHeight_, ref int checkHeight_,
                                         out int margin_, out int captionWidth_, out int btnHeight_, out int btnWidth_,
                                         out int formHeight_, out int formWidth_, out int textHeight_, out int textWidth_)
        {
            // !! Mind it : btnWidth is determined with the longest width and is reflected to all buttons.!!

            // Get "margin" value using the size of 'A' for the font.
            SizeF alphabetSize = MeasureString("A", textFont_);
            // The margin is the rounded width of A in the text font. Every gap, the text padding
            // and the button spacing scale with it, so larger fonts give wider spacing.
            margin_ = (int) Math.Round(alphabetSize.Width);
            
            // Text width and height to display
            alphabetSize = MeasureString(text_, textFont_);
            // Adding 0.5 before Math.Round leans the size upward, and margin/2 pads both
            // dimensions. Example: a measured 180.4 by 37.2 with margin 8 gives width 181 + 4 =
            // 185 and height 38 + 4 = 42.
            textHeight_  = (int) Math.Round(alphabetSize.Height + 0.5);
            textHeight_  = textHeight_ + margin_ / 2; // Add a little bit.
            textWidth_   = (int) Math.Round(alphabetSize.Width + 0.5);
            textWidth_   = textWidth_  + margin_ / 2;             // Add a little bit.

            // checkHeight_ comes in as a flag: InitializeComponent passes 1 when the config has a
            // CheckBox and 0 otherwise. A non-zero value is replaced by 1.3 times the text height;
            // for example, 42 becomes 55.
            if (checkHeight_ != 0)
            {
                checkHeight_ = (int)Math.Round(1.3 * textHeight_);
            }

            // Measure caption width
            SizeF captionSize = MeasureString(caption_, textFont_);
            // The caption width also counts the form icon plus a margin when one is shown, so the
            // title text fits beside it.
            captionWidth_     = (int)Math.Round(captionSize.Width + 0.5);
            if(formIconSize_ > 0)
            {
                captionWidth_ = captionWidth_ + (margin_ + formIconSize_);
            }

            SizeF btnSize;

            int   btnCnt = 0;
            if (btnCaptions_ != null)
            {
                btnCnt = btnCaptions_.Length;
            }
            // Without captions the buttons get zero size, so the height and width below contain no
            // button row.
            if (btnCnt > 0)
            {
                btnSize      = MeasureButtonSizes(btnFont_, btnCaptions_);
                // Button sizes from MeasureButtonSizes are raised to at least BtnMinWidth 80 and
                // BtnMinHeight 24.
                btnWidth_    = Max((int)Math.Round(btnSize.Width), BtnMinWidth);
                btnHeight_   = Max((int)Math.Round(btnSize.Height), BtnMinHeight);
            }
            else
            {
                btnSize    = new SizeF(0, 0);
                btnWidth_  = 0;
                btnHeight_ = 0;
            }

            int minHeight = Max(iconSize_, textHeight_);
            // Height is a top margin, the taller of icon and text, a margin, the button row and a
            // bottom margin; the check box and the progress bar each add their height plus a fifth
            // of a margin. Example: margin 8, text 42, icon 32 and buttons 26 give 24 + 42 + 26 =
            // 92, and a 55-high check box makes it 92 + 55 + 1 = 148.
            formHeight_  = 3 * margin_ + minHeight + btnHeight_;
            if (checkHeight_ > 0)
            {
                formHeight_ = formHeight_ + checkHeight_ + (int)(0.2 * margin_);
            }
            if (progressHeight_ > 0)
            {
                formHeight_ = formHeight_ + progressHeight_ + (int)(0.2 * margin_);
            }
            
            // Width is the largest of the button row, the content row and the caption allowance of
            // 1.1 times its width plus 30 plus two margins. Example with icon 32, margin 8, two
            // 80-wide buttons, text 185 and caption 100: row 8 + 2 * 88 = 184, content 32 + 4 +
            // 185 + 16 = 237, caption 110 + 30 + 16 = 156, so 237.
            if (iconSize_ <= 0)
            {
                formWidth_ = Max(margin_ + btnCnt * (btnWidth_ + margin_), textWidth_ + 2 * margin_, (int) (1.1 * captionWidth_) + 30 + 2*margin_);
            }
            else
            {
                formWidth_ = Max(margin_ + btnCnt * (btnWidth_ + margin_), iconSize_ + margin_ / 2 + textWidth_ + 2 * margin_, (int) (1.1 * captionWidth_) + 30 + 2*margin_);
            }
        }

        /// <summary>
        /// Calculate the string width using the input font.
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="textFont_"></param>
        /// <returns></returns>
        private static SizeF MeasureString(string text_, Font textFont_)
        {
            /* The Graphics object is derived from a Bitmap instance, just using the conventional method of 'MeasureString'. */
            Bitmap tmpImg = new Bitmap(100,20);
            // The 100 by 20 bitmap only supplies a Graphics object; its size does not limit the
            // string being measured.
            Graphics grph = Graphics.FromImage(tmpImg);
            float textWidth  = 0;
            float textHeight = 0;

            SizeF alphabetSize;
            // Text is split on Environment.NewLine and measured line by line: the heights are
            // summed, and the width is that of the widest non-empty line. Null text counts as one
            // empty line.
            string[] splits = (text_ ?? string.Empty).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string eachLine in splits)
            {
                string meas = eachLine;
                if (string.IsNullOrEmpty(eachLine))
                {
                    // An empty line is measured as A so it still adds one line of height, but it
                    // is kept out of the width. Example: Hi, an empty line, There on Windows gives
                    // three line heights.
                    meas = "A";    // Tmep method to get appropriate size out of empty line
                }
                alphabetSize = grph.MeasureString(meas, textFont_);
                textHeight = textHeight + alphabetSize.Height;
                if (!string.IsNullOrEmpty(eachLine) && alphabetSize.Width > textWidth)
                {
                    textWidth = alphabetSize.Width;
                }
            }
            grph = null;

            SizeF retVal = new SizeF(textWidth, textHeight);
            return retVal;
        }
        #endregion

        #region Extra Helper methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="helpFilePath_"></param>
        /// <param name="helpType_"></param>
        /// <param name="keyword_"></param>
        /// <param name="parameter_"></param>
        private static void ShowHelp(string helpFilePath_, HelpNavigator helpType_, string keyword_, object parameter_)
        {
            // Nothing happens unless the file exists. File.Exists returns false for a null path,
            // which is what GetHelpFilePath returns when its search finds nothing.
            if (File.Exists(helpFilePath_))
            {
                if (!string.IsNullOrEmpty(keyword_))
                {
                    // Both branches reach the same Help.ShowHelp overload, the one taking a
                    // navigator and an object; the keyword is passed as that object when set,
                    // otherwise the parameter is.
                    Help.ShowHelp(_msgForm, helpFilePath_, helpType_, keyword_);
                }
                else
                {
                    Help.ShowHelp(_msgForm, helpFilePath_, helpType_, parameter_);
                }
            }
        }
        #endregion

        #region Timer tick
        /// <summary>
        /// 
        /// </summary>
        /// <param name="state_"></param>
        private static void TimerTick(object state_)
        {
            // Runs on a thread-pool thread from System.Threading.Timer, so it re-posts itself with
            // BeginInvoke to the thread that owns the progress bar. There InvokeRequired is false
            // and the second branch runs.
            if (_progress.InvokeRequired)
            {
                TimerTickCallback callback = new TimerTickCallback(TimerTick);
                _progress.BeginInvoke((MethodInvoker)delegate()
                {
                    callback(state_);
                });
            }
            else
            {
                // Each 200 ms tick removes TimerInterval from Value, and InitializeComponent caps
                // Maximum at 86400000 and starts Value at Maximum. Example: Maximum 1000 goes 800,
                // 600, 400, 200, 0; on the sixth tick 0 - 200 falls below Minimum 0, so the form
                // closes after about 1.2 seconds.
                if (_progress.Value - TimerInterval < _progress.Minimum)
                {
                    // _timedOut must be set before Close so FormOnClosing lets the close through
                    // even with several buttons, then picks the default button's result.
                    _timedOut = true;
                    _msgForm.Close();
                }
                else
                {
                    _progress.Value -= TimerInterval;
                    _progress.Refresh();
                }

                // To avoid freeze on the progress  bar
                Application.DoEvents();
            }
        }
        #endregion
    }
}
