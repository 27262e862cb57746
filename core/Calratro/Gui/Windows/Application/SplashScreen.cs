/*
 * Shows the OEM splash image with the product name, version and a progress area, all styled from
 * OemSettings, and drives that progress from static EventManager events. The constructor builds
 * the designer controls, then lays the labels over the logo. OnLoad styles the labels, creates the
 * exit timer and subscribes to the events. An initialize event sets the step count and timer delay
 * and reveals the progress area. Each perform event shows the current action and component and
 * steps the bar once. When the bar is full the area is hidden and the timer starts; its tick stops
 * it again.
 */
namespace Taldetec.Calratro.Gui.Windows.Application
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection; // Assembly, AssemblyConfigurationAttribute
	using Taldetec.Api; // ml
	using Taldetec.Api.Common.Events;
	using Taldetec.Api.MultiLang;
	using Taldetec.Api.Oem; // OemSettings
	using Taldetec.Api.Common.Information;


	public class SplashScreen : UserControl
	{
		#region Fields

		private Timer						_exitSplashTimer;

		private Form							_ownerForm;
		private Label					_appProduct;
		private Label					_appVersion;
		private PictureBox				SplashLogo;
		private ProgressBar				SplashProgress;
		private Label					_splashAction;
		private Label					_splashComponent;

		#endregion Fields
		
		public Form					OwnerForm
		{
			get	{	return _ownerForm;			}
			set	{	_ownerForm = value;			}
		} // public Form OwnerForm

		#region Construction and Destruction (stand-alone)
		/// <summary>
		/// Default constructor. Used when called directly from the Designer.
		/// </summary>
		public						SplashScreen()
				: base()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it sets SplashLogo's image and adds labels
			// to SplashLogo, which exists only after the designer code has run.
			InitInstance();
		} // SplashScreen()

		private void				InitInstance()
		{
			this.BackColor = OemSettings.FillColorBase;
			this.SplashLogo.Image = OemSettings.AppSplash;

			this._appProduct = new Label();
			this._appVersion = new Label();
			this._splashAction = new Label();
			this._splashComponent = new Label();
			this._appProduct.Location = new System.Drawing.Point(218, 169);
			this._appProduct.Name = "appProduct";
			this._appProduct.Size = new System.Drawing.Size(270, 30);
			this._appProduct.TabIndex = 1;
			this._appVersion.Location = new System.Drawing.Point(218, 199);
			this._appVersion.Name = "appVersion";
			this._appVersion.Size = new System.Drawing.Size(270, 18);
			this._appVersion.TabIndex = 2;
			this._splashAction.Location = new System.Drawing.Point(215, 273);
			this._splashAction.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
			this._splashAction.Name = "splashAction";
			this._splashAction.Size = new System.Drawing.Size(273, 13);
			this._splashAction.TabIndex = 3;
			// The action and component labels stay hidden until an initialize event arrives.
			this._splashAction.Visible = false;
			this._splashComponent.Location = new System.Drawing.Point(215, 291);
			this._splashComponent.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
			this._splashComponent.Name = "splashComponent";
			this._splashComponent.Size = new System.Drawing.Size(273, 13);
			this._splashComponent.TabIndex = 3;
			this._splashComponent.Visible = false;

			// The labels are children of the picture box, so their positions are relative to
			// SplashLogo. With the transparent backgrounds set in OnLoad, they draw over the logo
			// image.
			this.SplashLogo.Controls.Add(_splashComponent);
			this.SplashLogo.Controls.Add(_splashAction);
			this.SplashLogo.Controls.Add(_appVersion);
			this.SplashLogo.Controls.Add(_appProduct);
		} // void InitInstance()

		private void				InitializeAppProduct()
		{
			this._appProduct.Font = new Font(OemSettings.FontStandard.FontFamily, 14.0F, FontStyle.Bold);
			this._appProduct.ForeColor = OemSettings.TextColorSplashscreenTitle;
			this._appProduct.BackColor = Color.Transparent;
			this._appProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._appProduct.Text = OemSettings.ProductName;
			} // void InitialzeAppProduct()

		private void				InitializeAppVersion()
		{
			this._appVersion.Font = new Font(OemSettings.FontStandard.FontFamily, 9.0F, FontStyle.Bold);
			this._appVersion.ForeColor = OemSettings.TextColorStandard;
			this._appVersion.BackColor = Color.Transparent;
			this._appVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			AssemblyInformation ai_ = new AssemblyInformation(null);
			this._appVersion.Text = MultiLangBase<ml>.ml_string(1094, "Version") + " " + ai_.Version;
		} // void InitializeAppVersion()

		private void				InitializeSplashAction()
		{
			this._splashAction.Font = new Font(OemSettings.FontStandard.FontFamily, 8.0F, FontStyle.Regular);
			this._splashAction.ForeColor = OemSettings.TextColorStandard;
			this._splashAction.BackColor = Color.Transparent;
			this._splashAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		} // void InitializeSplashAction()

		private void				InitializeSplashComponent()
		{
			this._splashComponent.Font = new Font(OemSettings.FontStandard.FontFamily, 8.0F, FontStyle.Regular);
			this._splashComponent.ForeColor = OemSettings.TextColorStandard;
			this._splashComponent.BackColor = Color.Transparent;
			this._splashComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		} // void InitializeSplashcomponent()

		private void				InitializeProgressbar()
		{
			this.SplashProgress.Font = new Font(OemSettings.FontStandard.FontFamily, 8.0F, FontStyle.Regular);
			// These defaults hold only until OnInitializeSplashScreen replaces Maximum. With Step
			// 1, each perform event advances the bar by exactly one.
			this.SplashProgress.Maximum = 10;
			this.SplashProgress.Minimum = 0;
			this.SplashProgress.Value = this.SplashProgress.Minimum;
			this.SplashProgress.Style = ProgressBarStyle.Continuous;
			this.SplashProgress.Step = 1;
		} // void InitializeProgressbar()

		protected override void			OnLoad(EventArgs evArgs_)
		{
			base.OnLoad(evArgs_);

			// Handlers are attached only here, so this control never sees initialize or perform
			// events raised before it loads. The Initialize* calls below rely on the labels
			// created in InitInstance.
			EventManager.InitializeSplashScreen += new EventManager.SplashInitializeEventHandler(OnInitializeSplashScreen);
			EventManager.PerformSplashScreen += new EventManager.SplashPerformEventHandler(OnPerformSplashScreen);

			this.InitializeAppProduct();
			this.InitializeAppVersion();
			this.InitializeSplashAction();
			this.InitializeSplashComponent();
			this.InitializeProgressbar();

			// The 10000 ms interval is replaced whenever an initialize event arrives.
			this._exitSplashTimer = new System.Windows.Forms.Timer();
			this._exitSplashTimer.Interval = 10000;	// default: 10 seconds
			this._exitSplashTimer.Tick +=
				new EventHandler(OnExitSplashScreen);
		} // void OnLoad()
		#endregion Construction and Destruction (stand-alone)
		#region Misc. Methods
		/// <summary>
		/// Starts a new progress cycle. maximum_ is the number of perform events needed to fill the
		/// bar, and milliseconds_ is the timer delay after it fills. Showing the bar again re-arms
		/// the completion block in OnPerformSplashScreen.
		/// </summary>
		private void				OnInitializeSplashScreen(object sender_, int maximum_, int milliseconds_)
		{
			this.SuspendLayout();
			this.SplashProgress.Minimum = 0;
			this.SplashProgress.Value = this.SplashProgress.Minimum;
			this.SplashProgress.Maximum = maximum_;
			// A non-positive delay falls back to 2000 ms. For example, 0 or -5 gives 2000, while
			// 1500 stays 1500.
			_exitSplashTimer.Interval = milliseconds_ > 0 ? milliseconds_ : 2000;
			this._splashAction.Visible = true;
			this._splashAction.Text = string.Empty;
			this._splashComponent.Visible = true;
			this._splashComponent.Text = string.Empty;
			this.SplashProgress.Visible = true;
			// Update paints at once, since the UI thread may be busy with startup work and not get
			// to pending paint messages.
			this.Update();
			this.ResumeLayout();
		} // void OnInitilaizeSplashScreen()

		private void				OnPerformSplashScreen(object sender_, string actionText_, string componentName_)
		{
			// Pumps pending window messages so the splash repaints while the caller does its work
			// on the UI thread.
			Application.DoEvents();
			// Steps only while below Maximum, so perform events that arrive after the bar fills
			// change nothing here.
			if (this.SplashProgress.Value < this.SplashProgress.Maximum)
			{
				this.SuspendLayout();
				this._splashAction.Text = actionText_;
				this._splashComponent.Text = componentName_;
				this.SplashProgress.Visible = true;
				this.SplashProgress.PerformStep();
				this.Update();
				this.ResumeLayout();
			}
			// Visible acts as a once-only flag: after this block hides the bar, later calls skip
			// it until the next initialize event. With maximum_ 3, the third call steps Value to 3
			// and completes here, and a fourth call does nothing. With maximum_ 0, the first call
			// skips stepping and completes at once.
			if ((this.SplashProgress.Value == this.SplashProgress.Maximum) && this.SplashProgress.Visible)
			{
				this._splashAction.Text = string.Empty;
				this._splashComponent.Text = string.Empty;
				this.SplashProgress.Visible = false;
				this._exitSplashTimer.Start();
			}
		} // void OnPerformSplashScreen()

		/// <summary>
		/// Stopping on the first tick means each completion yields a single tick.
		/// </summary>
		private void				OnExitSplashScreen(object sender_, EventArgs evArgs_)
		{
			this._exitSplashTimer.Stop();
		} // void OnExitSplashScreen()

		protected override void		Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Misc. Methods

		#region Designer
		private void					InitializeComponent()
		{
			this.SplashProgress = new System.Windows.Forms.ProgressBar();
			this.SplashLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.SplashLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// SplashProgress
			// 
			this.SplashProgress.Location = new System.Drawing.Point(215, 309);
			this.SplashProgress.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.SplashProgress.Name = "SplashProgress";
			this.SplashProgress.Size = new System.Drawing.Size(273, 11);
			this.SplashProgress.TabIndex = 4;
			this.SplashProgress.Visible = false;
			// 
			// SplashLogo
			// 
			this.SplashLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
			this.SplashLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SplashLogo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplashLogo.Location = new System.Drawing.Point(0, 0);
			this.SplashLogo.Name = "SplashLogo";
			this.SplashLogo.Size = new System.Drawing.Size(506, 337);
			this.SplashLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.SplashLogo.TabIndex = 0;
			this.SplashLogo.TabStop = false;
			// 
			// SplashScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
			this.Controls.Add(this.SplashProgress);
			this.Controls.Add(this.SplashLogo);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SplashScreen";
			this.Size = new System.Drawing.Size(506, 337);
			((System.ComponentModel.ISupportInitialize)(this.SplashLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components = null;
		#endregion Designer
	}
}
