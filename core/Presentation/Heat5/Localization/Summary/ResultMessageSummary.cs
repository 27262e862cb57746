/*
 * Exposes success, failed and error result summaries through IResultMessageSummary, each built
 * once by a field initializer; SuccessResult and SuccessForwardedResult return the same success
 * summary object.
 */
using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Heat5.Localization.Summary
{
	internal class ResultMessageSummary : BaseProviderSummary, IResultMessageSummary
	{
		/// <summary>
		/// Readonly fields created before the empty constructor body runs, so the getters never
		/// return null.
		/// </summary>
		private readonly ISuccessResultSummary _successResult = new SuccessResultSummary();
		private readonly IFailedResultSummary _failedResult = new FailedResultSummary();
		private readonly IErrorResultSummary _errorResult = new ErrorResultSummary();

		public ResultMessageSummary()
		{ }

		#region IResultMessageSummary Members

		ISuccessResultSummary IResultMessageSummary.SuccessResult
		{
			get {return _successResult;}
		}

		ISuccessResultSummary IResultMessageSummary.SuccessForwardedResult
		{
			get {return _successResult;}
		}

		IFailedResultSummary IResultMessageSummary.FailedResult
		{
			get {return _failedResult;}
		}

		IErrorResultSummary IResultMessageSummary.ErrorResult
		{
			get {return _errorResult;}
		}

	    #endregion
	}
}
