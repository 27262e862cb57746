namespace Taldetec.Api.Gui.Forms.OptionForm
{
    partial class PageGeneral
    {
        public System.Windows.Forms.GroupBox grbGeneralSettings;
        public System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Label lbAskBeforeCloseDevice;
        public System.Windows.Forms.CheckBox chkAskBeforeCloseDevice;
        private System.Windows.Forms.Panel grb_2;
        public System.Windows.Forms.CheckBox chkAskBeforeCloseApp;
        public System.Windows.Forms.Label lbLangSetWarn;
        public System.Windows.Forms.CheckBox chkOptForm;
        public System.Windows.Forms.ComboBox cboCurrentLanguage;
        private System.Windows.Forms.Label lbAskBeforeCloseApp;
        private System.Windows.Forms.Label lbLangSettings;
        private System.Windows.Forms.Label lbOptForm;
        private System.Windows.Forms.Panel grb_1;
        public System.Windows.Forms.TabControl tabCtrlDevicePwd;
        public System.Windows.Forms.TabPage tabPageDeviceCaloric;
        public System.Windows.Forms.TabPage tabPageDeviceHeat;
        public System.Windows.Forms.TabPage tabPageDeviceModule;
        public System.Windows.Forms.TabPage tabPageDeviceWater;
        private UcCredentials ucCredentialsWater;
        private UcCredentials ucCredentialsModule;
        private UcCredentials ucCredentialsHeat;
        private UcCredentials ucCredentialsCaloric;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lbAskBeforeCloseDevice = new System.Windows.Forms.Label();
            this.tabCtrlDevicePwd = new System.Windows.Forms.TabControl();
            this.tabPageDeviceCaloric = new System.Windows.Forms.TabPage();
            this.tabPageDeviceHeat = new System.Windows.Forms.TabPage();
            this.tabPageDeviceModule = new System.Windows.Forms.TabPage();
            this.tabPageDeviceWater = new System.Windows.Forms.TabPage();
            this.chkAskBeforeCloseDevice = new System.Windows.Forms.CheckBox();
            this.grb_2 = new System.Windows.Forms.Panel();
            this.chkAskBeforeCloseApp = new System.Windows.Forms.CheckBox();
            this.lbLangSetWarn = new System.Windows.Forms.Label();
            this.chkOptForm = new System.Windows.Forms.CheckBox();
            this.cboCurrentLanguage = new System.Windows.Forms.ComboBox();
            this.lbAskBeforeCloseApp = new System.Windows.Forms.Label();
            this.lbLangSettings = new System.Windows.Forms.Label();
            this.lbOptForm = new System.Windows.Forms.Label();
            this.grb_1 = new System.Windows.Forms.Panel();
            this.ucCredentialsCaloric = new UcCredentials();
            this.ucCredentialsHeat = new UcCredentials();
            this.ucCredentialsModule = new UcCredentials();
            this.ucCredentialsWater = new UcCredentials();
            this.grbGeneralSettings.SuspendLayout();
            this.tlpGeneral.SuspendLayout();
            this.tabCtrlDevicePwd.SuspendLayout();
            this.tabPageDeviceCaloric.SuspendLayout();
            this.tabPageDeviceHeat.SuspendLayout();
            this.tabPageDeviceModule.SuspendLayout();
            this.tabPageDeviceWater.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbGeneralSettings
            // 
            this.grbGeneralSettings.AutoSize = true;
            this.grbGeneralSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grbGeneralSettings.Controls.Add(this.tlpGeneral);
            this.grbGeneralSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.grbGeneralSettings.Location = new System.Drawing.Point(0, 0);
            this.grbGeneralSettings.Name = "grbGeneralSettings";
            this.grbGeneralSettings.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.grbGeneralSettings.Size = new System.Drawing.Size(469, 314);
            this.grbGeneralSettings.TabIndex = 1;
            this.grbGeneralSettings.TabStop = false;
            this.grbGeneralSettings.Text = "General";
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.AutoSize = true;
            this.tlpGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGeneral.ColumnCount = 2;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpGeneral.Controls.Add(this.lbAskBeforeCloseDevice, 0, 0);
            this.tlpGeneral.Controls.Add(this.tabCtrlDevicePwd, 0, 7);
            this.tlpGeneral.Controls.Add(this.chkAskBeforeCloseDevice, 1, 0);
            this.tlpGeneral.Controls.Add(this.grb_2, 0, 6);
            this.tlpGeneral.Controls.Add(this.chkAskBeforeCloseApp, 1, 1);
            this.tlpGeneral.Controls.Add(this.lbLangSetWarn, 0, 5);
            this.tlpGeneral.Controls.Add(this.chkOptForm, 1, 2);
            this.tlpGeneral.Controls.Add(this.cboCurrentLanguage, 1, 4);
            this.tlpGeneral.Controls.Add(this.lbAskBeforeCloseApp, 0, 1);
            this.tlpGeneral.Controls.Add(this.lbLangSettings, 0, 4);
            this.tlpGeneral.Controls.Add(this.lbOptForm, 0, 2);
            this.tlpGeneral.Controls.Add(this.grb_1, 0, 3);
            this.tlpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGeneral.Location = new System.Drawing.Point(10, 34);
            this.tlpGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tlpGeneral.MaximumSize = new System.Drawing.Size(450, 500);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 8;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGeneral.Size = new System.Drawing.Size(449, 270);
            this.tlpGeneral.TabIndex = 11;
            // 
            // lbAskBeforeCloseDevice
            // 
            this.lbAskBeforeCloseDevice.AutoEllipsis = true;
            this.lbAskBeforeCloseDevice.AutoSize = true;
            this.lbAskBeforeCloseDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAskBeforeCloseDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAskBeforeCloseDevice.Location = new System.Drawing.Point(3, 0);
            this.lbAskBeforeCloseDevice.MinimumSize = new System.Drawing.Size(0, 21);
            this.lbAskBeforeCloseDevice.Name = "lbAskBeforeCloseDevice";
            this.lbAskBeforeCloseDevice.Size = new System.Drawing.Size(330, 21);
            this.lbAskBeforeCloseDevice.TabIndex = 1;
            this.lbAskBeforeCloseDevice.Text = "Ask before closing the device mask";
            this.lbAskBeforeCloseDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabCtrlDevicePwd
            // 
            this.tlpGeneral.SetColumnSpan(this.tabCtrlDevicePwd, 2);
            this.tabCtrlDevicePwd.Controls.Add(this.tabPageDeviceCaloric);
            this.tabCtrlDevicePwd.Controls.Add(this.tabPageDeviceHeat);
            this.tabCtrlDevicePwd.Controls.Add(this.tabPageDeviceModule);
            this.tabCtrlDevicePwd.Controls.Add(this.tabPageDeviceWater);
            this.tabCtrlDevicePwd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabCtrlDevicePwd.Location = new System.Drawing.Point(3, 157);
            this.tabCtrlDevicePwd.MinimumSize = new System.Drawing.Size(440, 110);
            this.tabCtrlDevicePwd.Name = "tabCtrlDevicePwd";
            this.tabCtrlDevicePwd.SelectedIndex = 0;
            this.tabCtrlDevicePwd.ShowToolTips = true;
            this.tabCtrlDevicePwd.Size = new System.Drawing.Size(443, 110);
            this.tabCtrlDevicePwd.TabIndex = 4;
            // 
            // tabPageDeviceCaloric
            // 
            this.tabPageDeviceCaloric.Controls.Add(this.ucCredentialsCaloric);
            this.tabPageDeviceCaloric.Location = new System.Drawing.Point(4, 24);
            this.tabPageDeviceCaloric.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageDeviceCaloric.Name = "tabPageDeviceCaloric";
            this.tabPageDeviceCaloric.Size = new System.Drawing.Size(435, 82);
            this.tabPageDeviceCaloric.TabIndex = 0;
            this.tabPageDeviceCaloric.Text = "caloric";
            this.tabPageDeviceCaloric.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceHeat
            // 
            this.tabPageDeviceHeat.Controls.Add(this.ucCredentialsHeat);
            this.tabPageDeviceHeat.Location = new System.Drawing.Point(4, 24);
            this.tabPageDeviceHeat.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageDeviceHeat.Name = "tabPageDeviceHeat";
            this.tabPageDeviceHeat.Size = new System.Drawing.Size(435, 82);
            this.tabPageDeviceHeat.TabIndex = 1;
            this.tabPageDeviceHeat.Text = "heat";
            this.tabPageDeviceHeat.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceModule
            // 
            this.tabPageDeviceModule.Controls.Add(this.ucCredentialsModule);
            this.tabPageDeviceModule.Location = new System.Drawing.Point(4, 24);
            this.tabPageDeviceModule.Name = "tabPageDeviceModule";
            this.tabPageDeviceModule.Size = new System.Drawing.Size(435, 82);
            this.tabPageDeviceModule.TabIndex = 2;
            this.tabPageDeviceModule.Text = "module";
            this.tabPageDeviceModule.UseVisualStyleBackColor = true;
            // 
            // tabPageDeviceWater
            // 
            this.tabPageDeviceWater.Controls.Add(this.ucCredentialsWater);
            this.tabPageDeviceWater.Location = new System.Drawing.Point(4, 24);
            this.tabPageDeviceWater.Name = "tabPageDeviceWater";
            this.tabPageDeviceWater.Size = new System.Drawing.Size(435, 82);
            this.tabPageDeviceWater.TabIndex = 3;
            this.tabPageDeviceWater.Text = "water";
            this.tabPageDeviceWater.UseVisualStyleBackColor = true;
            // 
            // chkAskBeforeCloseDevice
            // 
            this.chkAskBeforeCloseDevice.AutoSize = true;
            this.chkAskBeforeCloseDevice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAskBeforeCloseDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAskBeforeCloseDevice.Location = new System.Drawing.Point(337, 1);
            this.chkAskBeforeCloseDevice.Margin = new System.Windows.Forms.Padding(1);
            this.chkAskBeforeCloseDevice.Name = "chkAskBeforeCloseDevice";
            this.chkAskBeforeCloseDevice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAskBeforeCloseDevice.Size = new System.Drawing.Size(15, 14);
            this.chkAskBeforeCloseDevice.TabIndex = 0;
            this.chkAskBeforeCloseDevice.UseVisualStyleBackColor = true;
            // 
            // grb_2
            // 
            this.grb_2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tlpGeneral.SetColumnSpan(this.grb_2, 2);
            this.grb_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_2.Location = new System.Drawing.Point(0, 148);
            this.grb_2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.grb_2.Name = "grb_2";
            this.grb_2.Size = new System.Drawing.Size(449, 1);
            this.grb_2.TabIndex = 9;
            // 
            // chkAskBeforeCloseApp
            // 
            this.chkAskBeforeCloseApp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAskBeforeCloseApp.AutoSize = true;
            this.chkAskBeforeCloseApp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAskBeforeCloseApp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAskBeforeCloseApp.Location = new System.Drawing.Point(337, 25);
            this.chkAskBeforeCloseApp.Margin = new System.Windows.Forms.Padding(1);
            this.chkAskBeforeCloseApp.Name = "chkAskBeforeCloseApp";
            this.chkAskBeforeCloseApp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAskBeforeCloseApp.Size = new System.Drawing.Size(15, 14);
            this.chkAskBeforeCloseApp.TabIndex = 1;
            this.chkAskBeforeCloseApp.UseVisualStyleBackColor = true;
            // 
            // lbLangSetWarn
            // 
            this.lbLangSetWarn.AutoSize = true;
            this.tlpGeneral.SetColumnSpan(this.lbLangSetWarn, 2);
            this.lbLangSetWarn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLangSetWarn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbLangSetWarn.Location = new System.Drawing.Point(1, 108);
            this.lbLangSetWarn.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.lbLangSetWarn.Name = "lbLangSetWarn";
            this.lbLangSetWarn.Size = new System.Drawing.Size(447, 30);
            this.lbLangSetWarn.TabIndex = 4;
            this.lbLangSetWarn.Text = "Language change requires a program restart. All open Windows will be automatically closed and all communications are automatically switched off";
            // 
            // chkOptForm
            // 
            this.chkOptForm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOptForm.AutoSize = true;
            this.chkOptForm.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOptForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkOptForm.Location = new System.Drawing.Point(337, 48);
            this.chkOptForm.Margin = new System.Windows.Forms.Padding(1);
            this.chkOptForm.Name = "chkOptForm";
            this.chkOptForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkOptForm.Size = new System.Drawing.Size(15, 14);
            this.chkOptForm.TabIndex = 2;
            this.chkOptForm.UseVisualStyleBackColor = true;
            // 
            // cboCurrentLanguage
            // 
            this.cboCurrentLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCurrentLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrentLanguage.FormattingEnabled = true;
            this.cboCurrentLanguage.Location = new System.Drawing.Point(337, 79);
            this.cboCurrentLanguage.Margin = new System.Windows.Forms.Padding(1);
            this.cboCurrentLanguage.MinimumSize = new System.Drawing.Size(90, 0);
            this.cboCurrentLanguage.Name = "cboCurrentLanguage";
            this.cboCurrentLanguage.Size = new System.Drawing.Size(111, 23);
            this.cboCurrentLanguage.TabIndex = 3;
            // 
            // lbAskBeforeCloseApp
            // 
            this.lbAskBeforeCloseApp.AutoEllipsis = true;
            this.lbAskBeforeCloseApp.AutoSize = true;
            this.lbAskBeforeCloseApp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAskBeforeCloseApp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAskBeforeCloseApp.Location = new System.Drawing.Point(1, 22);
            this.lbAskBeforeCloseApp.Margin = new System.Windows.Forms.Padding(1);
            this.lbAskBeforeCloseApp.MinimumSize = new System.Drawing.Size(0, 21);
            this.lbAskBeforeCloseApp.Name = "lbAskBeforeCloseApp";
            this.lbAskBeforeCloseApp.Size = new System.Drawing.Size(334, 21);
            this.lbAskBeforeCloseApp.TabIndex = 1;
            this.lbAskBeforeCloseApp.Text = "Ask before quit the application";
            this.lbAskBeforeCloseApp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLangSettings
            // 
            this.lbLangSettings.AutoEllipsis = true;
            this.lbLangSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLangSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbLangSettings.Location = new System.Drawing.Point(1, 79);
            this.lbLangSettings.Margin = new System.Windows.Forms.Padding(1);
            this.lbLangSettings.MinimumSize = new System.Drawing.Size(0, 21);
            this.lbLangSettings.Name = "lbLangSettings";
            this.lbLangSettings.Size = new System.Drawing.Size(334, 23);
            this.lbLangSettings.TabIndex = 2;
            this.lbLangSettings.Text = "Current language";
            this.lbLangSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOptForm
            // 
            this.lbOptForm.AutoEllipsis = true;
            this.lbOptForm.AutoSize = true;
            this.lbOptForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbOptForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbOptForm.Location = new System.Drawing.Point(1, 45);
            this.lbOptForm.Margin = new System.Windows.Forms.Padding(1);
            this.lbOptForm.MinimumSize = new System.Drawing.Size(0, 21);
            this.lbOptForm.Name = "lbOptForm";
            this.lbOptForm.Size = new System.Drawing.Size(334, 21);
            this.lbOptForm.TabIndex = 1;
            this.lbOptForm.Text = "Maximize device mask at opening";
            this.lbOptForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grb_1
            // 
            this.grb_1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tlpGeneral.SetColumnSpan(this.grb_1, 2);
            this.grb_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_1.Location = new System.Drawing.Point(0, 72);
            this.grb_1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.grb_1.Name = "grb_1";
            this.grb_1.Size = new System.Drawing.Size(449, 1);
            this.grb_1.TabIndex = 1;
            // 
            // ucCredentialsCaloric
            // 
            this.ucCredentialsCaloric.AutoSize = true;
            this.ucCredentialsCaloric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCredentialsCaloric.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCredentialsCaloric.Location = new System.Drawing.Point(0, 0);
            this.ucCredentialsCaloric.Margin = new System.Windows.Forms.Padding(0);
            this.ucCredentialsCaloric.Name = "ucCredentialsCaloric";
            this.ucCredentialsCaloric.Padding = new System.Windows.Forms.Padding(3);
            this.ucCredentialsCaloric.Password = "";
            this.ucCredentialsCaloric.Size = new System.Drawing.Size(435, 82);
            this.ucCredentialsCaloric.TabIndex = 4;
            this.ucCredentialsCaloric.UseCredentials = false;
            this.ucCredentialsCaloric.User = "";
            // 
            // ucCredentialsHeat
            // 
            this.ucCredentialsHeat.AutoSize = true;
            this.ucCredentialsHeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCredentialsHeat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCredentialsHeat.Location = new System.Drawing.Point(0, 0);
            this.ucCredentialsHeat.Margin = new System.Windows.Forms.Padding(0);
            this.ucCredentialsHeat.Name = "ucCredentialsHeat";
            this.ucCredentialsHeat.Padding = new System.Windows.Forms.Padding(3);
            this.ucCredentialsHeat.Password = "";
            this.ucCredentialsHeat.Size = new System.Drawing.Size(435, 84);
            this.ucCredentialsHeat.TabIndex = 3;
            this.ucCredentialsHeat.UseCredentials = false;
            this.ucCredentialsHeat.User = "";
            // 
            // ucCredentialsModule
            // 
            this.ucCredentialsModule.AutoSize = true;
            this.ucCredentialsModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCredentialsModule.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCredentialsModule.Location = new System.Drawing.Point(0, 0);
            this.ucCredentialsModule.Margin = new System.Windows.Forms.Padding(0);
            this.ucCredentialsModule.Name = "ucCredentialsModule";
            this.ucCredentialsModule.Padding = new System.Windows.Forms.Padding(3);
            this.ucCredentialsModule.Password = "";
            this.ucCredentialsModule.Size = new System.Drawing.Size(435, 84);
            this.ucCredentialsModule.TabIndex = 2;
            this.ucCredentialsModule.UseCredentials = false;
            this.ucCredentialsModule.User = "";
            // 
            // ucCredentialsWater
            // 
            this.ucCredentialsWater.AutoSize = true;
            this.ucCredentialsWater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCredentialsWater.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCredentialsWater.Location = new System.Drawing.Point(0, 0);
            this.ucCredentialsWater.Margin = new System.Windows.Forms.Padding(0);
            this.ucCredentialsWater.Name = "ucCredentialsWater";
            this.ucCredentialsWater.Padding = new System.Windows.Forms.Padding(3);
            this.ucCredentialsWater.Password = "";
            this.ucCredentialsWater.Size = new System.Drawing.Size(435, 84);
            this.ucCredentialsWater.TabIndex = 1;
            this.ucCredentialsWater.UseCredentials = false;
            this.ucCredentialsWater.User = "";
            // 
            // PageGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grbGeneralSettings);
            this.Name = "PageGeneral";
            this.Size = new System.Drawing.Size(472, 317);
            this.grbGeneralSettings.ResumeLayout(false);
            this.grbGeneralSettings.PerformLayout();
            this.tlpGeneral.ResumeLayout(false);
            this.tlpGeneral.PerformLayout();
            this.tabCtrlDevicePwd.ResumeLayout(false);
            this.tabPageDeviceCaloric.ResumeLayout(false);
            this.tabPageDeviceCaloric.PerformLayout();
            this.tabPageDeviceHeat.ResumeLayout(false);
            this.tabPageDeviceHeat.PerformLayout();
            this.tabPageDeviceModule.ResumeLayout(false);
            this.tabPageDeviceModule.PerformLayout();
            this.tabPageDeviceWater.ResumeLayout(false);
            this.tabPageDeviceWater.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
