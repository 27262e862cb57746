/*
 * Builds a settings page with two read-only path boxes, one for export and one for device data,
 * each next to a folder-image button anchored to the right edge. After layout, the constructor
 * replaces the captions with ml.ml_string results.
 */
using Taldetec.Api.MultiLang;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Forms.OptionForm 
{
    public class PageData : UserControl
    {
        public GroupBox grbDataSettings;
        public Button btnSelectDefDataPath;
        public Button btnSelectDefExportPath;
        public TextBox txtDefPathDeviceData;
        public TextBox txtDefPathExport;
        private Label lbDevData;
        private Label lbExportPath;

        private System.ComponentModel.IContainer components = null;

        public PageData()
        {
            // Has to run first because it creates the group box and labels that the lines below
            // write to.
            InitializeComponent();

            this.grbDataSettings.Text = ml.ml_string(1039, "Data");
            this.lbExportPath.Text = ml.ml_string(1078, "Standard export path");
            this.lbDevData.Text = ml.ml_string(1077, "Standard path for device and consumption data");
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
            this.grbDataSettings = new System.Windows.Forms.GroupBox();
            this.btnSelectDefDataPath = new System.Windows.Forms.Button();
            this.btnSelectDefExportPath = new System.Windows.Forms.Button();
            this.txtDefPathDeviceData = new System.Windows.Forms.TextBox();
            this.txtDefPathExport = new System.Windows.Forms.TextBox();
            this.lbDevData = new System.Windows.Forms.Label();
            this.lbExportPath = new System.Windows.Forms.Label();
            this.grbDataSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbDataSettings
            // 
            this.grbDataSettings.Controls.Add(this.btnSelectDefDataPath);
            this.grbDataSettings.Controls.Add(this.btnSelectDefExportPath);
            this.grbDataSettings.Controls.Add(this.txtDefPathDeviceData);
            this.grbDataSettings.Controls.Add(this.txtDefPathExport);
            this.grbDataSettings.Controls.Add(this.lbDevData);
            this.grbDataSettings.Controls.Add(this.lbExportPath);
            this.grbDataSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.grbDataSettings.Location = new System.Drawing.Point(0, 0);
            this.grbDataSettings.Name = "grbDataSettings";
            this.grbDataSettings.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.grbDataSettings.Size = new System.Drawing.Size(400, 184);
            this.grbDataSettings.TabIndex = 2;
            this.grbDataSettings.TabStop = false;
            this.grbDataSettings.Text = "Data";
            // 
            // btnSelectDefDataPath
            // 
            this.btnSelectDefDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDefDataPath.Image = global::Taldetec.Api.Gui.Properties.Resources.OpenFolder;
            this.btnSelectDefDataPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectDefDataPath.Location = new System.Drawing.Point(361, 98);
            this.btnSelectDefDataPath.Name = "btnSelectDefDataPath";
            this.btnSelectDefDataPath.Size = new System.Drawing.Size(29, 23);
            this.btnSelectDefDataPath.TabIndex = 2;
            this.btnSelectDefDataPath.UseVisualStyleBackColor = true;
            // 
            // btnSelectDefExportPath
            // 
            this.btnSelectDefExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDefExportPath.Image = global::Taldetec.Api.Gui.Properties.Resources.OpenFolder;
            this.btnSelectDefExportPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectDefExportPath.Location = new System.Drawing.Point(361, 51);
            this.btnSelectDefExportPath.Name = "btnSelectDefExportPath";
            this.btnSelectDefExportPath.Size = new System.Drawing.Size(29, 23);
            this.btnSelectDefExportPath.TabIndex = 2;
            this.btnSelectDefExportPath.UseVisualStyleBackColor = true;
            // 
            // txtDefPathDeviceData
            // 
            this.txtDefPathDeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefPathDeviceData.Location = new System.Drawing.Point(13, 100);
            this.txtDefPathDeviceData.Name = "txtDefPathDeviceData";
            this.txtDefPathDeviceData.ReadOnly = true;
            this.txtDefPathDeviceData.Size = new System.Drawing.Size(342, 21);
            this.txtDefPathDeviceData.TabIndex = 1;
            // 
            // txtDefPathExport
            // 
            this.txtDefPathExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefPathExport.Location = new System.Drawing.Point(13, 52);
            this.txtDefPathExport.Name = "txtDefPathExport";
            this.txtDefPathExport.ReadOnly = true;
            this.txtDefPathExport.Size = new System.Drawing.Size(342, 21);
            this.txtDefPathExport.TabIndex = 1;
            // 
            // lbDevData
            // 
            this.lbDevData.AutoSize = true;
            this.lbDevData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDevData.Location = new System.Drawing.Point(13, 82);
            this.lbDevData.Name = "lbDevData";
            this.lbDevData.Size = new System.Drawing.Size(265, 15);
            this.lbDevData.TabIndex = 0;
            this.lbDevData.Text = "Standard path for device and consumption data";
            // 
            // lbExportPath
            // 
            this.lbExportPath.AutoSize = true;
            this.lbExportPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbExportPath.Location = new System.Drawing.Point(13, 34);
            this.lbExportPath.Name = "lbExportPath";
            this.lbExportPath.Size = new System.Drawing.Size(120, 15);
            this.lbExportPath.TabIndex = 0;
            this.lbExportPath.Text = "Standard export path";
            // 
            // PageData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grbDataSettings);
            this.Name = "PageData";
            this.Size = new System.Drawing.Size(403, 187);
            this.grbDataSettings.ResumeLayout(false);
            this.grbDataSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
