/*
 * Wraps a caption label and a progress bar into one control whose range, value, step, style and
 * animation properties pass straight through to the inner ProgressBar. Setting Position, or any
 * size change of the auto-sized caption, runs RefreshControls, which places the two children
 * around each other with fixed 5-pixel offsets and a 15-pixel bar height. The constructor must
 * build the children before InitInstance subscribes to the caption, since the handler targets the
 * Caption instance. Until Position is first set or the caption resizes, the layout is the designer
 * one, which matches the Top arrangement.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Editors
{
    public class DeviceFormProgressBar : UserControl
    {
        /// <summary>
        /// Protected, so derived controls can change the caption directly, without going through
        /// Title.
        /// </summary>
        protected Label Caption;
        private ProgressBar Progress;

        /// <summary>
        /// Hands out the inner label itself; changes made through it bypass this control's wrappers
        /// and trigger no relayout unless the label's size changes.
        /// </summary>
        [Category("NUnit"), Description("Liefert einen Verweis auf das Label-Objekt im Steuerelement.")]
        public Label LabelObject
        {
            get
            {
                return Caption;
            }
        }

        [Category("NUnit"), Description("Liefert einen Verweis auf das ProgressBar-Objekt im Steuerelement.")]
        public ProgressBar ProgressObject
        {
            get
            {
                return Progress;
            }
        }

        [Category("Control"), Description("Gibt die Bezeichnung im Steuerelement an.")]
        public string Title
        {
            get
            {
                return Caption.Text;
            }

            set
            {
                Caption.Text = value;
            }
        }

        [Category("Control"), Description("Gibt die Stil des ProgressBars an.")]
        public ProgressBarStyle Style
        {
            get
            {
                return Progress.Style;
            }

            set
            {
                Progress.Style = value;
                // Only the Marquee style gets a layout resume on the bar; other styles are just
                // assigned.
                if (Progress.Style == ProgressBarStyle.Marquee)
                {
                    Progress.ResumeLayout(true);
                }
            }
        }

        [Category("Control"), Description("Gibt die Geschwindigkeit der Marquee-Animation in Millisekunden an.")]
        public Int32 MarqueeAnimationSpeed
        {
            get
            {
                return Progress.MarqueeAnimationSpeed;
            }

            set
            {
                Progress.MarqueeAnimationSpeed = value;
            }
        }

        [Category("Control"), Description("Gibt die Untergrenze des ProgressBar-Bereichs an.")]
        public int Minimum
        {
            get
            {
                return Progress.Minimum;
            }

            set
            {
                Progress.Minimum = value;
            }
        }

        [Category("Control"), Description("Gibt die Obergrenze des ProgressBar-Bereichs an.")]
        public int Maximum
        {
            get
            {
                return Progress.Maximum;
            }

            set
            {
                Progress.Maximum = value;
            }
        }

        [Category("Control"), Description("Gibt den aktuellen Wert des ProgressBars an.")]
        public int Value
        {
            get
            {
                return Progress.Value;
            }

            set
            {
                // Passed through unchecked, so a value outside Minimum..Maximum raises the
                // ProgressBar's ArgumentOutOfRangeException.
                Progress.Value = value;
            }
        }

        [Category("Control"), Description("Die Zahl, um die der aktuelle Wert des ProgressBars erhöht werden soll, wenn die PerformStep()-Methode aufgerufen wird.")]
        public int Step
        {
            get
            {
                return Progress.Step;
            }

            set
            {
                // Invalid steps are dropped silently: with Maximum 100, a step of 10 is stored,
                // while 0, -5 or 100 leave the old step in place.
                if (value > 0 && value < Maximum)
                {
                    Progress.Step = value;
                }
            }
        }

        [Category("Control"), Description("Bestimmt die Anordnung der Steuerelemente von der Beschriftung ausgehend.")]
        public Orientation Position
        {
            get
            {
                return _position;
            }

            set
            {
                _position = value;
                RefreshControls();
            }
        }

        /// <summary>
        /// Defaults to Top, matching the positions set in InitializeComponent.
        /// </summary>
        private Orientation _position = Orientation.Top;

        public enum Orientation
        {
            Top,
            Bottom,
            Left,
            Right
        }

        private System.ComponentModel.IContainer components = null;

        public DeviceFormProgressBar()
        {
            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to the Caption created there.
            InitInstance();
        }

        private void InitInstance()
        {
            // Caption is AutoSize, so its size follows the text, and each change re-runs the
            // layout that depends on caption width.
            Caption.ClientSizeChanged += OnCaptionClientSizeChanged;
        }

        /// <summary>EventHandler: Label Caption.ClienSizeChanged</summary>
        private void OnCaptionClientSizeChanged(object sender_, EventArgs evArgs_)
        {
            RefreshControls();
        }

        private void RefreshControls()
        {
            int pbTop;

            Caption.SuspendLayout();
            // Trimming removes surrounding spaces, which would otherwise widen the auto-sized
            // label and shift the bar in the Left and Right layouts.
            Caption.Text = Caption.Text.Trim();
            switch (_position)
            {
                case Orientation.Top:
                    Caption.Location = new Point(5, 5);
                    Progress.Location = new Point(5, 25);
                    // With the default 200-pixel width the bar gets 190 pixels, a 5-pixel margin
                    // on each side.
                    Progress.Size = new Size(ClientSize.Width - 10, 15);
                    Caption.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    Progress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    break;

                case Orientation.Bottom:
                    Progress.Location = new Point(5, 5);
                    Progress.Size = new Size(ClientSize.Width - 10, 15);
                    Caption.Location = new Point(5, 25);
                    Caption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    Progress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;

                case Orientation.Left:
                    // Centres the 15-pixel row vertically: a client height of 45 gives (45 - 15) /
                    // 2 = 15.
                    pbTop = (ClientSize.Height - 15) / 2;
                    Caption.Location = new Point(5, pbTop);
                    // The bar starts 20 pixels after the caption's width and fills the rest minus
                    // a 10-pixel margin: caption width 76 in a 200-wide control gives x = 96 and
                    // width 200 - 10 - 96 = 94.
                    Progress.Location = new Point(Caption.ClientSize.Width + 20, pbTop);
                    Progress.Size = new Size(ClientSize.Width - 10 - Progress.Location.X, 15);
                    Caption.Anchor = AnchorStyles.Left;
                    Progress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    break;

                case Orientation.Right:
                    pbTop = (ClientSize.Height - 15) / 2;
                    Progress.Location = new Point(5, pbTop);
                    // The bar takes the width left after the caption, and the caption follows 10
                    // pixels after the bar's client width: 200 - 10 - 76 = 114, so the caption
                    // sits at x = 124.
                    Progress.Size = new Size(ClientSize.Width - 10 - Caption.ClientSize.Width, 15);
                    Caption.Location = new Point(Progress.ClientSize.Width + 10, pbTop);
                    Caption.Anchor = AnchorStyles.Left;
                    Progress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    break;
            }
            Caption.ResumeLayout(true);
        }

        /// <summary>Execute progress value step.</summary>
        public void PerformStep()
        {
            Progress.PerformStep();
        }

        /// <summary>
        /// Hides rather than overrides the base property, so the children are toggled only when
        /// this is set through a DeviceFormProgressBar reference, not through a Control reference.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                Progress.Visible = value;
                Caption.Visible = value;
                base.Visible = value;
            }
        }

        /// <summary>Verwendete Ressourcen bereinigen.</summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Caption = new System.Windows.Forms.Label();
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Caption
            // 
            this.Caption.AutoSize = true;
            this.Caption.Location = new System.Drawing.Point(5, 5);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(76, 15);
            this.Caption.TabIndex = 0;
            this.Caption.Text = "Beschriftung";
            // 
            // Progress
            // 
            this.Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Progress.Location = new System.Drawing.Point(5, 25);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(190, 15);
            this.Progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.Progress.TabIndex = 1;
            // 
            // DeviceFormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.Caption);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DeviceFormProgressBar";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(200, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
