using System;
using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Device.Actions.Verify;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.Actions
{
	/// <summary>
	/// Compares two device data sets for equal, compatibility, and matching of given read- and write items.
	/// </summary>
	public class VerifyData : ExecAsync, IFaultyItemHandler
	{
		#region Errors
		/// <summary>
		/// List of all <see cref="Errors">errors</see> that may occur in VerifyData.
		/// </summary>
		public enum Errors
		{
			/// <summary>
			/// There is nothing to verify because the data set is null.
			/// </summary>
			DataSetIsNull = 11,

			/// <summary>
			/// A data set is not valid.
			/// </summary>
			NotValidInputDataSet = 12,

			/// <summary>
			/// A data set is not valid.
			/// </summary>
			NotValidCompareDataSet = 13,

			/// <summary>
			/// Device data sets are not compatible for this verification
			/// </summary>
			NotCompatibleDevice = 15 
		}
		#endregion

		/// <summary>
		/// Event to let other classes know that the data are ready here.
		/// </summary>
		public event OnDataReadyHandler OnDataVerified;

		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(VerifyData));

		private WorkLists _workLists = new WorkLists();

		public WorkLists WorkLists 
		{ 
			get { return _workLists; }
			set { _workLists = value; }
		}

		public DataItemsSet ReadData
		{
			internal get { return WorkLists.ReadData; }
			set { WorkLists.ReadData = value; }
		}

		public DataItemsSet WrittenData
		{
			get { return WorkLists.WrittenData; }
			set { WorkLists.WrittenData = value; }
		}

		public DataItemsSet GuiWriteData
		{
			get { return WorkLists.GuiWriteData; }
			set { WorkLists.GuiWriteData = value; }
		}

		public bool HasErrors
		{
			get { return _workLists.VerifyErrors.Count > 0; }
		}

		/// <summary>
		/// If this property is true the verification is shall be forced independently of the RFConfigurationItems
		/// </summary>
		public bool IgnoreMediumForCompatibilityCheck { get; set; }

		/// <summary>
		/// Constructor for VerifyData.
		/// </summary>
		/// <param name="resultData_"> Contains data pair information about verified data.</param>
		/// <param name="actionNotification_">Used to provide data error handling using the progress control.</param>
		public VerifyData(DataItemsSet resultData_, IActionNotification actionNotification_)
			: base(EAction.Verify, actionNotification_)
		{
			WorkLists.ResultList = resultData_;
			WorkLists.ReadData = null;
			WorkLists.WrittenData = null;

            IgnoreMediumForCompatibilityCheck = false;
		}

		/// <summary>
		/// Override of overriden function (DoWork()) of base class (ExecAsync).
		/// </summary>
		/// <param name="sender_">See overridden function.</param>
		/// <param name="evArgs_">See overridden function.</param>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
		{
			StartTimeTracer();
			Initialize();
		    // Verification only runs after WorkLists.Initialize so that the error and result
		    // collections start empty for this run.
		    Verify();
			TraceTime();
		}

		/// <summary>
		/// Method Verify()
		/// </summary>
		private void Verify()
		{
			// When the startup check fails, the exit code is already set to Werror and an error
			// has been reported, so the header, main pass and teardown are skipped.
			bool doVerify = DoStartupCheck();
			if (doVerify)
			{
			    OutputLogHeader();
			    VerifyMain();
			    TearDown();
			}
		}

		private void StartTimeTracer()
		{
		}

		private void TraceTime()
		{
		}

		/// <summary>
		/// Initializes instance of VerifyData.
		/// </summary>
		private void Initialize()
		{
			_workLists.Initialize();
		}

		/// <summary>
		/// Method DoStartupCheck()
		/// </summary>
		/// <returns>Returns true if verification shall be processed, otherwise false.</returns>
		private bool DoStartupCheck()
		{
			var ret = Api.Threading.DefaultExitCondition.EExitCode.Werror;

			// This check runs first because the later validity checks dereference WrittenData and
			// ReadData.
			if (!WorkLists.IsSomethingToVerifyHere())
			{
				ShowError(Errors.DataSetIsNull);
				ExitCode = ret;
				return false;
			}

			// The written set is checked before the read set, so when both are invalid only
			// NotValidCompareDataSet is reported.
			ECheckIdentErrors writtenDataStat = WorkLists.WrittenData.ValidState();
			if (writtenDataStat != ECheckIdentErrors.CheckIdentNoError)
			{
                _log.ErrorFormat("WrittenData = {0}", writtenDataStat);
				ShowError(Errors.NotValidCompareDataSet);
				ExitCode = ret;
				return false;
			}
			ECheckIdentErrors readDataStat = ReadData.ValidState();
			if (readDataStat != ECheckIdentErrors.CheckIdentNoError)
			{
                _log.ErrorFormat("ReadData = {0}", readDataStat);
				ShowError(Errors.NotValidInputDataSet);
				ExitCode = ret;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method Teardown()
		/// </summary>
		private void TearDown()
		{
			_workLists.TearDown();
		}

		/// <summary>
		/// Method VerifyMain()
		/// </summary>
		private void VerifyMain()
		{
			// The exit code stays Werror when the data sets are incompatible; Cancel means the
			// sets were compared and differences were found.
			var exitCode = Api.Threading.DefaultExitCondition.EExitCode.Werror;
			if (IsReadAndWrittenDataCompatible())
			{
				exitCode = DoVerify();
				// Modify flags are cleared only on a clean verify, so items still count as
				// modified after any mismatch or missing item.
				if (exitCode == Api.Threading.DefaultExitCondition.EExitCode.Ok)
				{
					WorkLists.WrittenData.ClearModify();
					WorkLists.GuiWriteData.ClearModify();
				}
			}
			else
			{
				ShowError(Errors.NotCompatibleDevice);
			}
			ExitCode = exitCode;
			OutputResultToLog();
		}


		/// <summary>
		/// Only a DeviceDataItemsSet can be checked for compatibility; any other read set type
		/// counts as incompatible.
		/// </summary>
		protected virtual bool IsReadAndWrittenDataCompatible()
		{
			var readData = ReadData as DeviceDataItemsSet;
			if (readData != null)
			{
				var flags = DeviceDataItemsSet.ECompFlags.Block;
				if (IgnoreMediumForCompatibilityCheck)
				{
					// IgnoreMedium is added to the Block comparison only when the caller asks to
					// force verification regardless of medium.
					flags |= DeviceDataItemsSet.ECompFlags.IgnoreMedium;
				}
				return readData.CheckForCompatibility(WorkLists.WrittenData, flags);
			}

			return false;
		}
		
		/// <summary>
		/// Compares (what verifies) data of read items.
		/// Stores the verified items in the result list.
		/// </summary>
		private Api.Threading.DefaultExitCondition.EExitCode DoVerify()
		{
			var exitCode = Api.Threading.DefaultExitCondition.EExitCode.Werror;
			bool verifyIsInvalid = false;

			// The maps have to be built before channel items are merged into the read map, and
			// both have to happen before either pass looks items up.
			_workLists.CreateMaps();

			_workLists.AddWrittenItemsFromChannelsToReadMap();
			// Both passes always run, even when the first one fails, so the result list and the
			// error texts cover every item.
			if (!CheckIfAllWrittenItemsHaveBeenRead())
			{
				verifyIsInvalid = true;
			}

			if (!CompareReadItems())
			{
				verifyIsInvalid = true;
			}
			
			// Subscribers receive the result list whether or not the verify succeeded.
			InvokeOnDataVerified();

			if (verifyIsInvalid)
			{
				OutputErrorToLogAndComTrace();
				exitCode = Api.Threading.DefaultExitCondition.EExitCode.Cancel;
			}
			else
				exitCode = Api.Threading.DefaultExitCondition.EExitCode.Ok;
			return exitCode;
		}

		private void OutputErrorToLogAndComTrace()
		{
			System.Exception ex = new System.Exception("Verify Errors");
			int i = 0;
			// Error texts are stored in Exception.Data under integer keys 0, 1, 2 and so on, in
			// the order they were added.
			foreach (string key in _workLists.VerifyErrors)
			{
				ex.Data[i] = key;
				i++;
			}
			string str = string.Format("{0}", ex);
			_log.Debug(str, null);
			ComTrace.Write(str);
		}

		private bool CheckIfAllWrittenItemsHaveBeenRead()
		{
			var verifyStep1 = new VerifyPass1(_workLists, this);
			return verifyStep1.Verify();
		}

		private bool CompareReadItems()
		{
			var verifyStep2 = new VerifyPass2(_workLists);
			var ok = verifyStep2.Verify();
			return ok;
		}


		/// <summary>
		/// Invokes the OnDataVerified event.
		/// </summary>
		private void InvokeOnDataVerified()
		{
			// The handler is copied to a local first so that an unsubscribe on another thread
			// between the null check and the call cannot cause a null invocation.
			OnDataReadyHandler temp = OnDataVerified;
			if(temp != null)
			{
				temp(this, new DataItemsSetWEventArgs(WorkLists.ResultList));
			}
		}

		/// <summary>
		/// Called by VerifyPass1 for a written item that has no counterpart in the read map. The
		/// item is marked as not validated, added to the result and logged as an error.
		/// </summary>
		public void HandleFaultyItem(DataItem dataItem_, EDataItem dataItemId_)
		{
			WriteStateUpdater.UpdateWriteState(dataItem_, UseWriteStateAttribute.EWriteState.Written_not_validated, "Data is not Written. Some error happens");

			_workLists.AddToResult(dataItem_);

			DataItem dataItemInWrittenDataMap = null;
				
			string sMsg;
			// The message names the written item when its id exists in the written map. When the
			// id was remapped through a compare-with id, only the id is reported.
			if (_workLists.WrittenDataMap.TryGetValue(dataItemId_, out dataItemInWrittenDataMap))
			{
				sMsg = String.Format("Read data set doesn't contain UDF Id={0}=0x{1:X04}={1} - {2} = {3}",
					dataItemId_.GetEnumName(true),
					dataItemId_.ToUInt32(true),
					dataItemInWrittenDataMap.Name, dataItemInWrittenDataMap);
			}
			else
			{
				sMsg = String.Format("Read and compare data set doesn't contain UDF Id={0}=0x{1:X04}={1}",
					dataItemId_.GetEnumName(true),
					dataItemId_.ToUInt32(true));
			}

			_log.Error(sMsg, null);

			_workLists.AddVerifyErrorText(sMsg);
		}
		
		private void ShowError(Errors errorId_)
		{
			if (ActionNotification != null)
			{
				ActionNotification.Error(this, new ErrorEvent(errorId_));
			}
		}

		private void OutputLogHeader()
		{
		}

		private void OutputResultToLog()
		{
		}


	}
}
