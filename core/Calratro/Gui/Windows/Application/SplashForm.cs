/*
 * Hosts a SplashScreen control in a borderless window, 379×272 and hidden from the taskbar, that
 * the control fills. On load the form hands itself to the control as OwnerForm, and once shown it
 * forces a repaint so the splash appears at once.
 */
namespace Taldetec.Calratro.Gui.Windows.Application
{
	public class SplashForm :
		System.Windows.Forms.Form
	{
		public                      SplashForm()
		{
			InitializeComponent();
			Load += new System.EventHandler(OnLoad);
			Shown += new System.EventHandler(OnShown);
		}


		private void                OnLoad(object sender_, System.EventArgs evArgs_)
		{
			this.splashScreen1.OwnerForm = this;
		}

		private void                OnShown(object sender_, System.EventArgs evArgs_)
		{
			this.Refresh();
		}

		protected override void     Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void                InitializeComponent()
		{
			this.splashScreen1 = new SplashScreen();
			this.SuspendLayout();
			// 
			// splashScreen1
			// 
			this.splashScreen1.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 251 ) ) ) ), ( (int) ( ( (byte) ( 251 ) ) ) ), ( (int) ( ( (byte) ( 251 ) ) ) ) );
			this.splashScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splashScreen1.Location = new System.Drawing.Point( 0, 0 );
			this.splashScreen1.Margin = new System.Windows.Forms.Padding( 0 );
			this.splashScreen1.Name = "splashScreen1";
			this.splashScreen1.OwnerForm = null;
			this.splashScreen1.Size = new System.Drawing.Size( 379, 272 );
			this.splashScreen1.TabIndex = 0;
			// 
			// SplashForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size( 379, 272 );
			this.Controls.Add( this.splashScreen1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "SplashForm";
			this.ResumeLayout( false );

		}

		private SplashScreen			splashScreen1;

		private System.ComponentModel.IContainer components = null;
    }
}
