/*
 * A WinForms user control that takes a device name and a device password of exactly three
 * characters each, plus a checkbox that turns their use on. The two text boxes are created in
 * InitControl, not in the constructor, so until then User and Password read as empty, their
 * setters do nothing, and error colouring is skipped. Every edit to either box and every checkbox
 * change recolours both boxes. ValidateData records which field failed so that
 * SetFocusToFaultyField can select it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Forms.OptionForm
{
    public class UcCredentials : UserControl
    {
        /// <summary>
        /// Set by ValidateData and read by SetFocusToFaultyField; only the first failing field is
        /// kept.
        /// </summary>
        private enum ValidationResult
        {
            Ok,
            ErrorUser,
            ErrorPassword
        }

        /// <summary>
        /// Used as each box's MaxLength, in both tooltip texts and in every length check, so
        /// changing it changes all of them together.
        /// </summary>
        private const int UserAndPasswordLength = 3;

        private AllowedCharsTextBox _textboxUser;
        private AllowedCharsTextBox _textboxPassword;

        private string _tooltipTextboxes;
        private string _tooltipCheckbox;

        private TableLayoutPanel tlpMain;
        public CheckBox checkUseCredentials;
        public Panel panelPassword;
        public Panel panelUser;
        public Label lbUser;
        public Label lbPwd;
        public Label lbChkUserPwd;

        /// <summary>
        /// Holds the outcome of the last ValidateData call; it stays Ok until ValidateData has run.
        /// </summary>
        private ValidationResult _validationResult = ValidationResult.Ok;
        private ToolTip toolTipInfo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Returns an empty string before InitControl has created the box, and a value set before
        /// then is dropped.
        /// </summary>
        public string User
        {
            get { return _textboxUser != null ? _textboxUser.Text : string.Empty; }
            set
            {
                if (_textboxUser != null)
                {
                    _textboxUser.Text = value;
                    UpdateTextboxesErrorState();
                }
            }
        }
        public string Password
        {
            get { return _textboxPassword != null ? _textboxPassword.Text : string.Empty; }
            set
            {
                if (_textboxPassword != null)
                {
                    _textboxPassword.Text = value;
                    UpdateTextboxesErrorState();
                }
            }
        }
        /// <summary>
        /// Setting Checked to a different value also fires CheckedChanged, which refreshes again;
        /// the explicit call also covers assigning the current value.
        /// </summary>
        public bool UseCredentials
        {
            get { return checkUseCredentials.Checked; }
            set
            {
                checkUseCredentials.Checked = value;
                UpdateTextboxesErrorState();
            }
        }

        public UcCredentials()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Translated text must come first: SetupControls hands _tooltipCheckbox to the tooltip,
        /// and that text is only built in SetupTranslatedText. Each call creates and adds a new
        /// pair of text boxes.
        /// </summary>
        public void InitControl()
        {
            SetupTranslatedText();
            SetupControls();
        }
        private void SetupControls()
        {
            toolTipInfo.ShowAlways = false;
            toolTipInfo.InitialDelay = 500;

            _textboxUser = new AllowedCharsTextBox();
            // Outside the designer the boxes fill their bordered panels.
            if (!DesignMode)
            {
                _textboxUser.Dock = DockStyle.Fill;
            }
            panelUser.Controls.Add(_textboxUser);
            OemSettings.SetTextStandard(_textboxUser);

            _textboxPassword = new AllowedCharsTextBox();
            if (!DesignMode)
            {
                _textboxPassword.Dock = DockStyle.Fill;
            }
            panelPassword.Controls.Add(_textboxPassword);
            OemSettings.SetTextStandard(_textboxPassword);

            SetPropertiesOfControls();

            toolTipInfo.SetToolTip(lbChkUserPwd, _tooltipCheckbox);
            toolTipInfo.SetToolTip(checkUseCredentials, _tooltipCheckbox);

            // From here on, every keystroke runs UpdateTextboxesErrorState for both boxes.
            _textboxUser.TextChanged += TextboxTextChanged;
            _textboxPassword.TextChanged += TextboxTextChanged;
        }
        private void SetPropertiesOfControls()
        {
            SetTextBox(_textboxUser, 0);
            SetTextBox(_textboxPassword, 1);

            _textboxPassword.PasswordChar = '*';
        }
        /// <summary>
        /// Tag 0 marks the name box and 1 the password box. Input is forced to upper case, and
        /// MaxLength stops typing after three characters; AreUserPwdSet compares against that
        /// MaxLength.
        /// </summary>
        private void SetTextBox(TextBox tb_, int iTag_)
        {
            tb_.Tag = iTag_;
            tb_.CharacterCasing = CharacterCasing.Upper;
            tb_.MaxLength = UserAndPasswordLength;
        }
        private void SetupTranslatedText()
        {
            lbUser.Text = ml.ml_string(66, "Device name");
            lbPwd.Text = ml.ml_string(87, "Device password");
            lbChkUserPwd.Text = ml.ml_string(1070, "Use device name and device password");

            string exceptedText = string.Format(ml.ml_string(1252, "Please enter exactly {0} characters!"), UserAndPasswordLength);
            _tooltipTextboxes = exceptedText;

            // Placeholders {1} and {2} take the translated label texts assigned just above, so the
            // labels must be set before this line.
            exceptedText = string.Format(ml.ml_string(1253, "Box can be checked if {1} and {2} have exactly {0} characters entered."), UserAndPasswordLength, lbUser.Text, lbPwd.Text);
            _tooltipCheckbox = exceptedText;
        }
        private void checkUseCredentials_CheckedChanged(object sender_, EventArgs evArgs_)
        {
            UpdateTextboxesErrorState();
        }
        private void TextboxTextChanged(object sender_, EventArgs evArgs_)
        {
            UpdateTextboxesErrorState();
        }
        /// <summary>
        /// Classifies each box as empty (unset) or filled to MaxLength (set); a partly filled box
        /// is neither and is turned red. Returns true only when both are empty or both are full,
        /// and ignores the checkbox. Example: name "AB" with empty password gives false and a red
        /// name box; name "ABC" with empty password is also false, although neither box turns red.
        /// </summary>
        public bool AreUserPwdValid()
        {
            var unsetUser = false;
            var unsetPwd = false;
            var setUser = false;
            var setPwd = false;

            if (AreUserPwdUnset(_textboxUser))
            {
                unsetUser = true;
            }
            else if (AreUserPwdSet(_textboxUser))
            {
                setUser = true;
            }

            if (AreUserPwdUnset(_textboxPassword))
            {
                unsetPwd = true;
            }
            else if (AreUserPwdSet(_textboxPassword))
            {
                setPwd = true;
            }

            if (_textboxUser != null)
            {
                SetValidUserNamePwd(_textboxUser, setUser || unsetUser);
            }
            if (_textboxPassword != null)
            {
                SetValidUserNamePwd(_textboxPassword, setPwd || unsetPwd);
            }
            bool bRetVal = false;

            if (unsetUser & unsetPwd)
            {
                bRetVal = true;
            }
            else if (setUser & setPwd)
            {
                bRetVal = true;

            }
            

            return bRetVal;
        }

        /// <summary>
        /// A null box counts as set. It is only called with one argument, so the defaulted password
        /// parameter is null and the result depends on the first box alone.
        /// </summary>
        private bool AreUserPwdSet(TextBoxBase tbUser_, TextBoxBase tbPwd_ = null)
        {
            var userSet = false;
            var pwdSet = false;

            if (tbUser_ == null || tbUser_.TextLength == tbUser_.MaxLength)
            {
                userSet = true;
            }
            if (tbPwd_ == null || tbPwd_.TextLength == tbPwd_.MaxLength)
            {
                pwdSet = true;
            }
            bool bRetVal = userSet && pwdSet;

            return bRetVal;
        }
        /// <summary>
        /// A null box counts as empty; as above, only the first argument is used.
        /// </summary>
        private bool AreUserPwdUnset(TextBoxBase tbUser_, TextBoxBase tbPwd_ = null)
        {
            var unsetUser = false;
            var unsetPwd = false;

            if (tbUser_ == null || tbUser_.TextLength == 0)
            {
                unsetUser = true;
            }
            if (tbPwd_ == null || tbPwd_.TextLength == 0)
            {
                unsetPwd = true;
            }
            bool bRetVal = unsetUser && unsetPwd;

            return bRetVal;
        }
        /// <summary>
        /// Unlike AreUserPwdValid, two empty boxes fail here. Null boxes are skipped, so before
        /// InitControl this returns true. No colouring is done and the checkbox is ignored.
        /// </summary>
        public bool AreUserPwdOk()
        {
            var bRet = true;
            if (_textboxUser != null)
            {
                bRet = _textboxUser.TextLength == UserAndPasswordLength;
            }
            if (bRet && _textboxPassword != null)
            {
                bRet = _textboxPassword.TextLength == UserAndPasswordLength;
            }
            return bRet;
        }
        /// <summary>
        /// An invalid box only turns red while it is shorter than MaxLength. The tooltip settings
        /// are shared by every control, so the last box passed in (the password) decides ShowAlways
        /// and InitialDelay.
        /// </summary>
        private void SetValidUserNamePwd(TextBoxBase textBox_, bool isValid_)
        {
            if (!isValid_)
            {
                if (textBox_.TextLength < textBox_.MaxLength)
                {
                    textBox_.BackColor = Color.Red;
                    toolTipInfo.ShowAlways = true;
                    toolTipInfo.InitialDelay = 2000;
                }
            }
            else
            {
                textBox_.BackColor = OemSettings.FillColorBase;
                toolTipInfo.ShowAlways = false;
                toolTipInfo.InitialDelay = 5000;
            }
        }

        /// <summary>
        /// With the checkbox off, this returns true and resets the result to Ok. The name is
        /// checked before the password, so when both are wrong ErrorUser is recorded. Before
        /// InitControl, User reads as empty, so an enabled checkbox then gives ErrorUser.
        /// </summary>
        public bool ValidateData()
        {
            _validationResult = ValidationResult.Ok;
            if (UseCredentials == false)
            {
                return true;
            }
            if (User.Length != UserAndPasswordLength)
            {
                _validationResult = ValidationResult.ErrorUser;
            }
            else if (Password.Length != UserAndPasswordLength)
            {
                _validationResult = ValidationResult.ErrorPassword;
            }
            return _validationResult == ValidationResult.Ok;
        }
        /// <summary>
        /// Meant to follow a false ValidateData; after a passing validation it does nothing.
        /// </summary>
        public void SetFocusToFaultyField()
        {
            switch (_validationResult)
            {
                case ValidationResult.Ok:
                    break;
                case ValidationResult.ErrorUser:
                    this._textboxUser.Select();
                    break;
                case ValidationResult.ErrorPassword:
                    this._textboxPassword.Select();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// The early return lets the property setters call this before InitControl without their
        /// own null checks.
        /// </summary>
        public void UpdateTextboxesErrorState()
        {
            if (_textboxUser == null || _textboxPassword == null)
            {
                return;
            }

            UpdateTextboxErrorState(_textboxUser);
            UpdateTextboxErrorState(_textboxPassword);
        }
        /// <summary>
        /// A box turns red with the "exactly three characters" tooltip only while credentials are
        /// enabled and it holds fewer than three characters. Unchecking the box therefore clears
        /// the red and the tooltip from both boxes.
        /// </summary>
        private void UpdateTextboxErrorState(TextBox textbox_)
        {
            if (textbox_.Text.Length < UserAndPasswordLength && UseCredentials)
            {
                textbox_.BackColor = Color.Red;
                toolTipInfo.SetToolTip(textbox_, _tooltipTextboxes);
            }
            else
            {
                textbox_.BackColor = OemSettings.FillColorBase;
                toolTipInfo.SetToolTip(textbox_, string.Empty);
            }
        }

        /// <summary>
        /// components owns toolTipInfo, so disposing it releases the tooltip too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: the labels sit in the 75% column, and the two panels and the
        /// checkbox sit in the 25% column. The text boxes are not created here; SetupControls adds
        /// them to panelUser and panelPassword.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelUser = new System.Windows.Forms.Panel();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.lbUser = new Label();
            this.lbPwd = new Label();
            this.lbChkUserPwd = new Label();
            this.checkUseCredentials = new System.Windows.Forms.CheckBox();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);

            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            //
            // tlpMain
            //
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.Controls.Add(this.panelUser, 1, 0);
            this.tlpMain.Controls.Add(this.panelPassword, 1, 1);
            this.tlpMain.Controls.Add(this.lbUser, 0, 0);
            this.tlpMain.Controls.Add(this.lbPwd, 0, 1);
            this.tlpMain.Controls.Add(this.lbChkUserPwd, 0, 2);
            this.tlpMain.Controls.Add(this.checkUseCredentials, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(3);
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(409, 85);
            this.tlpMain.TabIndex = 2;
            // 
            // panelUser
            // 
            this.panelUser.AutoSize = true;
            this.panelUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUser.Location = new System.Drawing.Point(308, 6);
            this.panelUser.MaximumSize = new System.Drawing.Size(120, 21);
            this.panelUser.MinimumSize = new System.Drawing.Size(90, 21);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(95, 21);
            this.panelUser.TabIndex = 8;
            this.panelUser.TabStop = true;
            // 
            // panelPassword
            // 
            this.panelPassword.AutoSize = true;
            this.panelPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPassword.Location = new System.Drawing.Point(308, 33);
            this.panelPassword.MaximumSize = new System.Drawing.Size(120, 21);
            this.panelPassword.MinimumSize = new System.Drawing.Size(90, 21);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(95, 21);
            this.panelPassword.TabIndex = 9;
            this.panelPassword.TabStop = true;
            // 
            // lbUser
            // 
            this.lbUser.AutoEllipsis = true;
            this.lbUser.AutoSize = true;
            this.lbUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbUser.Location = new System.Drawing.Point(6, 3);
            this.lbUser.MaximumSize = new System.Drawing.Size(583, 24);
            this.lbUser.MinimumSize = new System.Drawing.Size(0, 24);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(296, 24);
            this.lbUser.TabIndex = 6;
            this.lbUser.Text = "name";
            this.lbUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPwd
            // 
            this.lbPwd.AutoEllipsis = true;
            this.lbPwd.AutoSize = true;
            this.lbPwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbPwd.Location = new System.Drawing.Point(6, 30);
            this.lbPwd.MaximumSize = new System.Drawing.Size(583, 24);
            this.lbPwd.MinimumSize = new System.Drawing.Size(0, 24);
            this.lbPwd.Name = "lbPwd";
            this.lbPwd.Size = new System.Drawing.Size(296, 24);
            this.lbPwd.TabIndex = 5;
            this.lbPwd.Text = "password";
            this.lbPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbChkUserPwd
            // 
            this.lbChkUserPwd.AutoEllipsis = true;
            this.lbChkUserPwd.AutoSize = true;
            this.lbChkUserPwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbChkUserPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbChkUserPwd.Location = new System.Drawing.Point(6, 57);
            this.lbChkUserPwd.MaximumSize = new System.Drawing.Size(583, 24);
            this.lbChkUserPwd.MinimumSize = new System.Drawing.Size(0, 24);
            this.lbChkUserPwd.Name = "lbChkUserPwd";
            this.lbChkUserPwd.Size = new System.Drawing.Size(296, 24);
            this.lbChkUserPwd.TabIndex = 9;
            this.lbChkUserPwd.Text = "use name + pwd";
            this.lbChkUserPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkUseCredentials
            // 
            this.checkUseCredentials.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkUseCredentials.Location = new System.Drawing.Point(308, 60);
            this.checkUseCredentials.Name = "checkUseCredentials";
            this.checkUseCredentials.Size = new System.Drawing.Size(15, 22);
            this.checkUseCredentials.TabIndex = 10;
            this.checkUseCredentials.CheckedChanged += new System.EventHandler(this.checkUseCredentials_CheckedChanged);
            // 
            // UcCredentials
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcCredentials";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(415, 91);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
