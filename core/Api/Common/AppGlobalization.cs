using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Logging;
using log4net;

namespace Taldetec.Api.Common
{
	/// <summary>
	/// statische Klassenlementverwaltung für Globalization
	/// </summary>
	public static class AppGlobalization
	{
		#region Data Members

		/// <summary>
		/// Logger
		/// </summary>
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(AppGlobalization));

		/// <summary>
		/// Solange nicht gesetzt, wird der UI-Kultur-Wert des aktuellen Threads verwendet
		/// </summary>
		private static CultureInfo _appCulture = null;

		#endregion

		#region Properties

		/// <summary>
		/// Default-CultureInfo für Anwendung
		/// </summary>
		public static CultureInfo AppCulture
		{
			get
			{
				if (_appCulture == null) {
					// Until a culture is set, or after it is reset to null, every read returns the
					// current thread's UI culture. That can differ per thread.
					return Thread.CurrentThread.CurrentUICulture;
				}
				return _appCulture;
			}
			private set { _appCulture = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Setzen der UI-Kultur (und wo nötig gleichgezogen auch des aktuellen Threads)
		/// </summary>
		/// <param name="newUiCulture_">neuer UI-Kultur-Wert (null = Default-Eigenschaften)</param>
		/// <param name="changeCurrentCulture_">falls true, gleich auch Thread-Werte auf neue Werte setzen</param>
		public static void SetAppCulture(CultureInfo newUiCulture_, bool changeCurrentCulture_ = true)
		{
			AppCulture = newUiCulture_;
			_log.InfoFormat("Setze Sprache auf '{0}'", newUiCulture_ == null ? "<null>" : newUiCulture_.Name);

			// A null culture only resets AppCulture. The thread cultures are left as they are.
			if ((newUiCulture_ != null) && changeCurrentCulture_) {
				// Gleichziehen auch auf aktuellem Thread
				SetCurrentCulture();
			}
		}

		/// <summary>
		/// Kultureinstellung auf Anwendung und aktuellen Thread setzen.
		/// </summary>
		/// <returns>Culture mit dem gearbeitet wurde</returns>
		public static CultureInfo SetCurrentCulture()
		{
			CultureInfo currentCulture = AppCulture;
			// Sets both the formatting culture and the UI culture, but only for the calling
			// thread.
			Application.CurrentCulture = currentCulture;

			Thread.CurrentThread.CurrentUICulture = currentCulture;
			Thread.CurrentThread.CurrentCulture = currentCulture;
			return currentCulture;
		}

		#endregion
	}
}
