using System.Windows.Forms;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using log4net;

namespace Taldetec.Api.Common.NewCommands
{
	/// <summary>
	/// Basisbefehl für Anlage einen Ausgabe-MDI-Child-Form
	/// </summary>
	public abstract class NewMdiChildCommandEx : Command
	{
		#region Data Members

		/// <summary>
		/// Logger
		/// </summary>
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(NewMdiChildCommandEx));

		/// <summary>
		/// Backfield-Member für Property MdiChild
		/// </summary>
		private Form _mdiChild;

		/// <summary>
		/// Art der Erzeugung für Fenster
		/// </summary>
		private FormWindowState _destinationState;

		#endregion

		#region Properties

		/// <summary>
		/// Referenz zum MDI-Formular, in dem diese MDI-Child-Formular ausgegeben werden soll.
		/// Set wird vom Aufrufer gesetzt, Get erfolgt innerhalb des Plugins
		/// </summary>
		public Form MdiParent { get; set; }

		/// <summary>
		/// Plugin-Schnittstelle
		/// Set wird vom Aufrufer gesetzt, Get erfolgt innerhalb des Plugins
		/// </summary>
		public IPlugin Plugin { get; set; }

		/// <summary>
		/// Erzeugtes MDI-Child-Formular
		/// </summary>
		public Form MdiChild
		{
			get { return _mdiChild; }
			set { _mdiChild = value; }
		}

		/// <summary>
		/// Presenter, aus dem das Plugin das Formular erzeugt
		/// </summary>
		public object Presenter { get; set; }

		#endregion

		#region Construction

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="cmdId_">Interne System-Befehlskennung</param>
		/// <param name="state_">Status aller Kommando-Operationen (Visible, Enable, ...)</param>
		/// <param name="destinationState_">Normal, Maximized, Minimized</param>
		protected NewMdiChildCommandEx(
				ECommandId cmdId_,
				EState state_,
				FormWindowState destinationState_ = FormWindowState.Normal)
				: base(cmdId_, state_)
		{
			_destinationState = destinationState_;
		}

		#endregion

		#region Base Class Overrides

		/// <summary>
		/// Ausgabe des MDI-Child-Form
		/// </summary>
		protected override void Execute()
		{
			// Without a presenter nothing is created, and MdiChild keeps whatever it held before.
			// With a presenter, Plugin must be set.
			if (Presenter != null) {
				Form form = Plugin.GetPluginForm(Presenter);
				if (form != null) {
					// Forms-Referenz zurückgeben
					MdiChild = form;
					// The window state given at construction is applied to the returned form.
					form.WindowState = _destinationState;
					form.Show();
				}
			} else {
				_log.Debug("No presenter set.");
			}
		}

		/// <summary>
		/// Aktualisiert Befehlsstatus im Hinblick auf den beendeten Befehl
		/// </summary>
		/// <param name="command_">Bezugsbefehl, der den Status aktualisiert</param>
		/// <param name="commandState_">zurückgelieferter Befehlsstatus</param>
		public override void UpdateFrom(Command command_, ECommandState commandState_)
		{
			// Only a finished-with-OK or finished-default state changes CanExecute. Any other
			// state leaves it as it was.
			if (commandState_ == ECommandState.FinishedWithOk) {
				SetState(EWorkingState.CanExecute, true);
			} else if (commandState_ == ECommandState.FinishedDefault) {
				SetState(EWorkingState.CanExecute, false);
			}
		}

		#endregion
	}
}
