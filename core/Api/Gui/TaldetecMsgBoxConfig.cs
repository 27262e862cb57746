/*
 * Carries the appearance and behavior options for a message box. The parameterless constructor
 * sets the defaults, and the two other constructors run it first and then override selected
 * values.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui
{
    public class TaldetecMsgBoxConfig
    {
        public bool UseSystemMessageBox { get; set; }

        public IOemDesign Design { get; set; }
        public Font Font { get; set; } 
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
        public Icon Icon { get; set; }
        public Icon FormIcon { get; set; }
        public bool UseFormIcon { get; set; }
        public bool CenterToOwner { get; set; }
        public bool UseAutomaticOwner { get; set; }
        public CheckBox CheckBox { get; set; }
        public ProgressBar ProgressBar { get; set; }
        public double Opacity { get; set; }

        public TaldetecMsgBoxConfig()
        {
            // The Design default does not feed Font or the colors, which come from system settings
            // here. Only the IOemDesign constructor copies them from a design.
            Design = OemDesign.DefaultDesign;
            Font = SystemFonts.DefaultFont;
            ForeColor = SystemColors.ControlText;
            BackColor = SystemColors.Control;
            UseSystemMessageBox = false;
            Icon = null;
            FormIcon = null;
            UseFormIcon = true;
            CenterToOwner = true;
            UseAutomaticOwner = false;
            CheckBox = null;
            ProgressBar = null;
            // 1.0 means fully opaque.
            Opacity = 1.0;
        }

        public TaldetecMsgBoxConfig(bool useSystemMessageBox_) : this()
        {
            UseSystemMessageBox = useSystemMessageBox_;
        }

        public TaldetecMsgBoxConfig(IOemDesign oemDesign_) : this()
        {
            // A null design falls back to OemDesign.DefaultDesign. Its font and colors replace the
            // system defaults, while every other option keeps its value from this().
            Design = oemDesign_ ?? OemDesign.DefaultDesign;
            Font = Design.Font;
            ForeColor = Design.ForeColor;
            BackColor = Design.BackColor;
        }
    }

}
