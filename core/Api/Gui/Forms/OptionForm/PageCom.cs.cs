/*
 * Builds a settings page: a group box with a tab control whose single IrDA tab shows a label and a
 * drop-down list for a serial port. After layout, the constructor replaces the captions with
 * ml.ml_string results.
 */
using Taldetec.Api.MultiLang;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Forms.OptionForm
{
    public class PageCom : UserControl
    {
        public GroupBox grbComSettings;

        public TabControl tabCtrlCom;
        private TabPage tabPageIrda;
        public ComboBox cboIrdaComPort;
        private Label lbComInterface;

        private System.ComponentModel.IContainer components = null;

        public PageCom()
        {
            // Has to run first because it creates the controls that the caption assignments below
            // write to.
            InitializeComponent();

            this.tabCtrlCom.Text = ml.ml_string(1079, "IrDA");
            this.lbComInterface.Text = ml.ml_string(184, "Serial Interface");
            this.grbComSettings.Text = ml.ml_string(84, "Communication");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grbComSettings = new System.Windows.Forms.GroupBox();
            this.tabCtrlCom = new System.Windows.Forms.TabControl();
            this.tabPageIrda = new System.Windows.Forms.TabPage();
            this.cboIrdaComPort = new System.Windows.Forms.ComboBox();
            this.lbComInterface = new System.Windows.Forms.Label();
            this.grbComSettings.SuspendLayout();
            this.tabCtrlCom.SuspendLayout();
            this.tabPageIrda.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbComSettings
            // 
            this.grbComSettings.Controls.Add(this.tabCtrlCom);
            this.grbComSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.grbComSettings.Location = new System.Drawing.Point(0, 0);
            this.grbComSettings.Name = "grbComSettings";
            this.grbComSettings.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.grbComSettings.Size = new System.Drawing.Size(435, 219);
            this.grbComSettings.TabIndex = 3;
            this.grbComSettings.TabStop = false;
            this.grbComSettings.Text = "Communication";
            // 
            // tabCtrlCom
            // 
            this.tabCtrlCom.Controls.Add(this.tabPageIrda);
            this.tabCtrlCom.Location = new System.Drawing.Point(19, 30);
            this.tabCtrlCom.Name = "tabCtrlCom";
            this.tabCtrlCom.SelectedIndex = 0;
            this.tabCtrlCom.Size = new System.Drawing.Size(410, 176);
            this.tabCtrlCom.TabIndex = 2;
            // 
            // tabPageIrda
            // 
            this.tabPageIrda.Controls.Add(this.cboIrdaComPort);
            this.tabPageIrda.Controls.Add(this.lbComInterface);
            this.tabPageIrda.Location = new System.Drawing.Point(4, 24);
            this.tabPageIrda.Name = "tabPageIrda";
            this.tabPageIrda.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageIrda.Size = new System.Drawing.Size(402, 148);
            this.tabPageIrda.TabIndex = 0;
            this.tabPageIrda.Text = "IrDA";
            this.tabPageIrda.UseVisualStyleBackColor = true;
            // 
            // cboIrdaComPort
            // 
            this.cboIrdaComPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboIrdaComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIrdaComPort.FormattingEnabled = true;
            this.cboIrdaComPort.Location = new System.Drawing.Point(108, 30);
            this.cboIrdaComPort.Name = "cboIrdaComPort";
            this.cboIrdaComPort.Size = new System.Drawing.Size(281, 23);
            this.cboIrdaComPort.TabIndex = 1;
            // 
            // lbComInterface
            // 
            this.lbComInterface.AutoSize = true;
            this.lbComInterface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbComInterface.Location = new System.Drawing.Point(13, 33);
            this.lbComInterface.Name = "lbComInterface";
            this.lbComInterface.Size = new System.Drawing.Size(89, 15);
            this.lbComInterface.TabIndex = 0;
            this.lbComInterface.Text = "Serial interface";
            // 
            // PageCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grbComSettings);
            this.Name = "PageCom";
            this.Size = new System.Drawing.Size(438, 222);
            this.grbComSettings.ResumeLayout(false);
            this.tabCtrlCom.ResumeLayout(false);
            this.tabPageIrda.ResumeLayout(false);
            this.tabPageIrda.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
