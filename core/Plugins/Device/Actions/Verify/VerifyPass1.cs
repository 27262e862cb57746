namespace Taldetec.Plugins.Device.Actions.Verify
{
	using System.Collections.Generic;
	using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Extensions;
    using Taldetec.Api.Logging;

	/// <summary>
	/// This class ensures that all items that exist in the written data set also exist in the read data set under the same identifier or a mapped identifier.
	/// </summary>
	public class VerifyPass1
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (VerifyPass1));

		public VerifyPass1(WorkLists workLists_, IFaultyItemHandler errorHandler_)
		{
			_workLists = workLists_;
			_errorHandler = errorHandler_;
		}

		public bool Verify()
		{
			bool verifyIsValid = true;
			foreach (KeyValuePair<EDataItem, DataItem> kvp in _workLists.WrittenDataMap)
			{
				if (!CheckIfWrittenItemHasBeenRead(kvp))
				{
					_log.InfoFormat("Geschriebenes item '{0}' ({1})wurde nicht mehr gelesen", kvp.Value.GetType().GetFriendlyName(true), kvp.Value.Description);
					verifyIsValid = false;
				}
			}
			return verifyIsValid;
		}

		private bool CheckIfWrittenItemHasBeenRead(KeyValuePair<EDataItem, DataItem> kvp_)
		{
			bool verifyIsValid = true;
			// The lookup uses the id after a possible compare-with mapping, not the key from the
			// written map.
			EDataItem itemIdToCompareWith = _workLists.ObtainIdToCompareWith(kvp_);
			if (!_workLists.IsInReadMap(itemIdToCompareWith))
			{
				DataItem dataItem = kvp_.Value;
				_errorHandler.HandleFaultyItem(dataItem, itemIdToCompareWith);
				verifyIsValid = false;
			}
			return verifyIsValid;
		}

		private readonly WorkLists _workLists;

		private IFaultyItemHandler _errorHandler;
	}
}
