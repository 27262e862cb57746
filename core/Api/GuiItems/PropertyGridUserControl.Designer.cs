namespace Taldetec.Api.GuiItems
{
    partial class PropertyGridUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All controls used by this control.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl _xtraScrollableControl;
        private DevExpressPropertyGridEx _propGridEx;
        private DevExpress.XtraVerticalGrid.Blending.XtraVertGridBlending _xtraVertGridBlending;
        private DevExpress.XtraEditors.LabelControl _labelControl; 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing_">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing_)
        {
            if (disposing_ && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing_);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyGridUserControl));
            this._xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this._propGridEx = new Taldetec.Api.GuiItems.DevExpressPropertyGridEx();
            this._xtraVertGridBlending = new DevExpress.XtraVerticalGrid.Blending.XtraVertGridBlending();
            this._labelControl = new DevExpress.XtraEditors.LabelControl();
            this._xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propGridEx)).BeginInit();
            this.SuspendLayout();
            // 
            // _xtraScrollableControl
            // 
            this._xtraScrollableControl.Controls.Add(this._propGridEx);
            resources.ApplyResources(this._xtraScrollableControl, "xtraScrollableControl");
            this._xtraScrollableControl.Name = "xtraScrollableControl";
            // 
            // _propGridEx
            // 
            this._propGridEx.Appearance.Category.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this._propGridEx.Appearance.Category.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this._propGridEx.Appearance.Category.ForeColor = System.Drawing.Color.Black;
            this._propGridEx.Appearance.Category.Options.UseBackColor = true;
            this._propGridEx.Appearance.Category.Options.UseFont = true;
            this._propGridEx.Appearance.Category.Options.UseForeColor = true;
            this._propGridEx.Appearance.DisabledRow.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.DisabledRow.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.DisabledRow.Options.UseBackColor = true;
            this._propGridEx.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.FocusedCell.Options.UseBackColor = true;
            this._propGridEx.Appearance.FocusedRecord.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.FocusedRecord.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.FocusedRecord.Options.UseBackColor = true;
            this._propGridEx.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.PressedRow.BackColor = System.Drawing.Color.White;
            this._propGridEx.Appearance.PressedRow.BackColor2 = System.Drawing.Color.White;
            this._propGridEx.Appearance.PressedRow.Options.UseBackColor = true;
            this._propGridEx.Appearance.ReadOnlyRecordValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._propGridEx.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(118)))), ((int)(((byte)(120)))));
            this._propGridEx.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            this._propGridEx.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this._propGridEx.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._propGridEx.Appearance.ReadOnlyRow.Options.UseFont = true;
            this._propGridEx.Appearance.RecordValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this._propGridEx.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 9F);
            this._propGridEx.Appearance.RecordValue.ForeColor = System.Drawing.Color.Black;
            this._propGridEx.Appearance.RecordValue.Options.UseBackColor = true;
            this._propGridEx.Appearance.RecordValue.Options.UseFont = true;
            this._propGridEx.Appearance.RecordValue.Options.UseForeColor = true;
            this._propGridEx.Appearance.RowHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this._propGridEx.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._propGridEx.Appearance.RowHeaderPanel.ForeColor = System.Drawing.Color.Black;
            this._propGridEx.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this._propGridEx.Appearance.RowHeaderPanel.Options.UseFont = true;
            this._propGridEx.Appearance.RowHeaderPanel.Options.UseForeColor = true;
            this._propGridEx.AutoGenerateRows = true;
            resources.ApplyResources(this._propGridEx, "propertyGrid");
            this._propGridEx.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this._propGridEx.Name = "propertyGrid";
            this._propGridEx.OptionsView.FixRowHeaderPanelWidth = true;
            // 
            // _labelControl
            // 
            resources.ApplyResources(this._labelControl, "labelControl");
            this._labelControl.Name = "labelControl";
            // 
            // PropertyGridUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._xtraScrollableControl);
            this.Controls.Add(this._labelControl);
            this.Name = "PropertyGridUserControl";
            this.Load += new System.EventHandler(this.propGrid_OnLoad);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BestFitGridUserControl);
            this._xtraScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._propGridEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
    }
}
