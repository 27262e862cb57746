/*
 * Collects what happens during one device command run and turns it into a localized result message
 * and a status image state. While the command runs, callers feed it: AddStep counts steps,
 * AddDataId counts received packages by data id, SetErrorInformation stores a trimmed error
 * argument and a mapped error level, and the started and finished sequence ids and exit state are
 * set through interface properties. Evaluate must come after all of these. It picks the read or
 * configuration rules from the command type and exit state, and on an Error exit it appends a text
 * chosen from the stored argument. Until Evaluate runs, GetResultMessage returns null and
 * GetResultStatus returns Default.
 */
using System;
using Taldetec.Api.Common.Commands;
using static Taldetec.Api.Core.ErrorEventArgs;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Heat5.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
  internal sealed class HeatResultAnalyzer : IHeatResultAnalyzer
  {
    private const int c_dataIdDev = Api.Data.DefaultDataReadyType.DeviceData;
    private const int c_dataIdConf = Api.Data.DefaultDataReadyType.FromDeviceConfigData;
    /// <summary>
    /// AddDataId counts this id as identification data, and NumberOfDataPackageIsValid compares
    /// that count with ExpectedNumOfIdDataPackages.
    /// </summary>
    private const int c_dataIdDeviceIdentify = 10;

    private readonly IDeviceCommand _cmd;
    /// <summary>
    /// Incremented by AddStep and read only by ToString in this class.
    /// </summary>
    private int _countOfSteps;
    BaseInteractionExit IHeatResultAnalyzer.SequenceExitState { get { return _sequenceExitState; } set { _sequenceExitState = value; } }
    /// <summary>
    /// Supplies the texts that GetAdditionalErrorText appends after the base message.
    /// </summary>
    private readonly IErrorMessageSummary _mlaNode = new ErrorMessageSummary();
    /// <summary>
    /// Supplies the base success, failure and error messages set by the Evaluate helpers.
    /// </summary>
    private readonly IResultMessageSummary _translatedResult = new ResultMessageSummary();
    /// <summary>
    /// If this is still Undefined when Evaluate runs, no handler matches, so neither the message
    /// nor the status changes.
    /// </summary>
    private BaseInteractionExit _sequenceExitState = BaseInteractionExit.Undefined;
    private EAction _lastStartedSequenceId;
    private EAction _lastFinishedSequenceId;
    /// <summary>
    /// Written by SetErrorInformation and read by both error handlers and by the default case of
    /// GetAdditionalErrorText.
    /// </summary>
    private StatusImageStates _errLevel = StatusImageStates.Default;
    private string _errArg;
    private StatusImageStates _resultStatus = StatusImageStates.Default;
    EAction IHeatResultAnalyzer.LastStartedSequenceId { get { return _lastStartedSequenceId; } set { _lastStartedSequenceId = value; } }
    EAction IHeatResultAnalyzer.LastFinishedSequenceId { get { return _lastFinishedSequenceId; } set { _lastFinishedSequenceId = value; } }
    private int _rcvIdDataPackages;
    private int _rcvDevDataPackages;
    private int _rcvConfDataPackages;
    private string _resultMsg;
    /// <summary>
    /// True when the command does not implement IDeviceCommandProperties, so such commands pass
    /// without any check. Otherwise all three counts must equal the expected ones exactly, so an
    /// extra package fails just like a missing one. Example: expected 1 id, 2 device and 0 config
    /// packages against received 1, 2 and 1 gives false.
    /// </summary>
    private bool NumberOfDataPackageIsValid
    {
      get
      {
        bool isValid = true;
        var cmdProp = _cmd as IDeviceCommandProperties;
        if( cmdProp != null )
        {
          isValid = false;
          if( _rcvIdDataPackages == cmdProp.ExpectedNumOfIdDataPackages
           && _rcvDevDataPackages == cmdProp.ExpectedNumOfDevDataPackages
           && _rcvConfDataPackages == cmdProp.ExpectedNumOfConfDataPackages )
          {
            isValid = true;
          }
        }

        return isValid; 
      }
    }

    internal HeatResultAnalyzer( IDeviceCommand currentCmd_ )
    {
      // Evaluate and ToString dereference _cmd without checking it, so null is rejected here.
      if ( currentCmd_ == null ) throw new ArgumentNullException("currentCmd_", "The current command must not be null!");
      _cmd = currentCmd_;
    }

    void IHeatResultAnalyzer.AddStep()
    {
      _countOfSteps++;
    }

    /// <summary>
    /// Only the device, configuration and identification data ids are counted; any other id is
    /// ignored without error.
    /// </summary>
    void IHeatResultAnalyzer.AddDataId( int dataId_ )
    {
      switch ( dataId_ )
      {
        case c_dataIdDev: _rcvDevDataPackages++; break;
        case c_dataIdConf: _rcvConfDataPackages++; break;
        case c_dataIdDeviceIdentify: _rcvIdDataPackages++; break;
      }
    }

    /// <summary>
    /// Maps the severity to a status: FatalError to Bad, ErrorFromDevice to Poor, Warning to Error,
    /// Comment to Warned, and anything else to Default.
    /// </summary>
    void IHeatResultAnalyzer.SetErrorInformation( ESeverity level_, string errArg_ )
    {
      if( !string.IsNullOrEmpty( errArg_ ) )
      {
        // Trimming lets an argument with surrounding whitespace still match the labels in
        // GetAdditionalErrorText. A null argument is stored as null and an empty one as empty.
        errArg_ = errArg_.Trim();
      }
      _errArg = errArg_;
      switch ( level_ )
      {
        case ESeverity.FatalError: _errLevel = StatusImageStates.Bad; break;
        case ESeverity.ErrorFromDevice: _errLevel = StatusImageStates.Poor; break;
        case ESeverity.Warning: _errLevel = StatusImageStates.Error; break;
        case ESeverity.Comment: _errLevel = StatusImageStates.Warned; break;
        default: _errLevel = StatusImageStates.Default; break;
      }
    }

    StatusImageStates IHeatResultAnalyzer.GetResultStatus()
    {
      return _resultStatus;
    }

    string IHeatResultAnalyzer.GetResultMessage()
    {
      return _resultMsg;
    }

    /// <summary>
    /// Command types other than ReadDevice and ConfigDevice leave the message and status as they
    /// were. Only an Error exit appends a text. Example: a config command with level Bad and
    /// argument "NoDataForWrite" ends with the ParamDeviceFatalError text, a newline, then the
    /// NoDataForWrite text.
    /// </summary>
    void IHeatResultAnalyzer.Evaluate()
    {
      switch ( _cmd.CommandType )
      {
        case ECommandType.ReadDevice: EvaluateReadDeviceData(); break;
        case ECommandType.ConfigDevice: EvaluateConfigDeviceData(); break;
        default: break;
      }

      switch ( _sequenceExitState )
      {
        case BaseInteractionExit.Failed: break;
        case BaseInteractionExit.Error: string additional = GetAdditionalErrorText();
                                        if( !string.IsNullOrEmpty( additional ) )
                                        {
                                          // If the base message is null, the concatenation treats
                                          // it as empty, so the result starts with the newline.
                                          _resultMsg += Environment.NewLine + additional;
                                        }
                                        break;
      }
    }

    /// <summary>
    /// Several arguments share one text. A null argument matches no label, not even the empty one,
    /// so it falls to the default case.
    /// </summary>
    private string GetAdditionalErrorText()
    {
      string txt = string.Empty;
      switch ( _errArg )
      {
        case "ConnectionNotAvailable": txt = _mlaNode.ConnectionNotAvailable.Text; break;
        case "MismatchingDeviceAndComputerDate": txt = _mlaNode.DateMismatch.Text; break;
        case "NotSupportedDeviceFamily"
           : case "NotSupportedDeviceDescription"
           : case "InvalidDeviceIdentificationFound"
           : txt = _mlaNode.NotSupportedDevice.Text; break;
        case "CompareWasNotOk": txt = _mlaNode.CompareWasNotOk.Text; break;
        case "NoDataForWrite": txt = _mlaNode.NoDataForWrite.Text; break;
        case "NotCompatibleDevice": txt = _mlaNode.NotCompatibleDevice.Text; break;
        case "NoAnswerFromDevice"
           : case "NotExpectedAnswer"
           : txt = _mlaNode.NotExpectedAnswer.Text; break;
        case "NotCompatibleDataSets": txt = _mlaNode.NotCompatibleDataSets.Text; break;
        case "CantCreateNewExecQueue"
           : case "IdentificationDataIsNull"
           : txt = _mlaNode.CantCreateNewExecQueue.Text; break;
        case "InvalidDeviceIdentification"
           : case "InvalidIdentificationData"
           : case "DeviceNotEqualIdentification"
           : case "DifferentDeviceIdentification"
           : txt = _mlaNode.InvalidIdentificationData.Text; break;
        // The placeholder gets its value here, before the general strip below would remove it.
        case "Bit is changed without changing bits container": txt = _mlaNode.ProcessAborted.Text; txt = txt.Replace( "@1", "100" ); break;
        case "UnknownArgument"
           : case "WriteException"
           : txt = _mlaNode.TryAgain.Text; break;
        case "ExceptionWasThrown"
           : case ""
           : txt = _mlaNode.UnexpectedError.Text; break;
        case "MBusPrimAddrNotValid": txt = _mlaNode.MBusPrimAddrNotValid.Text; break;
        case "MBusPrimAddrNotUniq": txt = _mlaNode.MBusPrimAddrNotUniq.Text; break;
        case "ChannelIdentNrNotUniq": txt = _mlaNode.ChannelIdentNrNotUniq.Text; break;
        case "ChannelIdentNrNull": txt = _mlaNode.ChannelIdentNrNull.Text; break;

        // Unrecognized arguments get the aborted text only when the stored level came from
        // ESeverity.FatalError.
        default: txt = (_errLevel == StatusImageStates.Bad) ? _mlaNode.ProcessAborted.Text : _mlaNode.TryAgain.Text; break;
      }
      // Removes the code label and any unfilled placeholder. "Code: " goes before "Code:" so the
      // trailing space goes too, and "(@1)" goes before "@1" so no empty parentheses remain.
      // Example: "Aborted (@1)" becomes "Aborted ".
      txt = txt.Replace( "Code: ", string.Empty )
               .Replace( "Code:", string.Empty )
               .Replace( "(@1)", string.Empty )
               .Replace( "@1", string.Empty );
      return txt;
    }

    private void EvaluateReadDeviceData()
    {
      switch ( _sequenceExitState )
      {
        case BaseInteractionExit.Ok: SetReadDeviceDataSuccess(); break;
        case BaseInteractionExit.Failed: SetReadDeviceDataFailed(); break;
        case BaseInteractionExit.Error: SetReadDeviceDataError(); break;
      }
    }

    /// <summary>
    /// On an Ok exit with mismatched package counts, the forwarded-device text is shown with status
    /// Warned instead of Ok.
    /// </summary>
    private void SetReadDeviceDataSuccess()
    {
      if ( NumberOfDataPackageIsValid )
      {
        _resultMsg = _translatedResult.SuccessResult.ReadDevice.Text;
        _resultStatus = StatusImageStates.Ok;
      }
      else if ( _sequenceExitState == BaseInteractionExit.Ok )
      {
        _resultMsg = _translatedResult.SuccessResult.ForwardedDevice.Text;
        _resultStatus = StatusImageStates.Warned;
      }
      else
      {
        _resultMsg = _translatedResult.FailedResult.NotAllDataPackagesReceived.Text;
        _resultStatus = StatusImageStates.Poor;
      }
    }

    /// <summary>
    /// The ChannelConnect check comes first, so when ChannelConnect is both the last started and
    /// last finished sequence, the result is "not established" rather than "broken". Matching
    /// started and finished ids mean the run stopped after a sequence had completed. Every branch
    /// gives Poor.
    /// </summary>
    private void SetReadDeviceDataFailed()
    {
      if( _lastFinishedSequenceId==EAction.ChannelConnect )
      {
        _resultMsg = _translatedResult.FailedResult.ConnectionNotEstablished.Text;
        _resultStatus = StatusImageStates.Poor;
      }
      else if( _lastFinishedSequenceId == _lastStartedSequenceId )
      {
        _resultMsg = _translatedResult.FailedResult.ConnectionBroken.Text;
        _resultStatus = StatusImageStates.Poor;
      }
      else
      {
        _resultMsg = _translatedResult.FailedResult.ReadDeviceData.Text;
        _resultStatus = StatusImageStates.Poor;
      }
    }

    /// <summary>
    /// The status copies the stored level. With no recognized level, the message is empty and the
    /// status Default, so Evaluate may then produce only a newline plus the additional text.
    /// </summary>
    private void SetReadDeviceDataError()
    {
      switch ( _errLevel )
      {
        case StatusImageStates.Warned: _resultMsg = _translatedResult.FailedResult.ReadDeviceData.Text; _resultStatus = _errLevel; break;
        case StatusImageStates.Poor: _resultMsg = _translatedResult.FailedResult.ReadDeviceData.Text; _resultStatus = _errLevel; break;
        case StatusImageStates.Error: _resultMsg = _translatedResult.ErrorResult.ReadDeviceError.Text; _resultStatus = _errLevel; break;
        case StatusImageStates.Bad: _resultMsg = _translatedResult.ErrorResult.ReadDeviceFatalError.Text; _resultStatus = _errLevel; break;
        default: _resultMsg = ""; _resultStatus = StatusImageStates.Default; break;
      }
    }

    private void EvaluateConfigDeviceData()
    {
      switch ( _sequenceExitState )
      {
        case BaseInteractionExit.Ok: SetParamDeviceSuccess(); break;
        case BaseInteractionExit.Failed: SetParamDeviceFailed(); break;
        case BaseInteractionExit.Error: SetParamDeviceError(); break;
      }
    }

    /// <summary>
    /// Unlike reading, a count mismatch has no forwarded case here and always gives Poor.
    /// </summary>
    private void SetParamDeviceSuccess()
    {
      if ( NumberOfDataPackageIsValid )
      {
        _resultMsg = _translatedResult.SuccessResult.ParamDevice.Text;
        _resultStatus = StatusImageStates.Ok;
      }
      else
      {
        _resultMsg = _translatedResult.FailedResult.NotAllDataPackagesReceived.Text;
        _resultStatus = StatusImageStates.Poor;
      }
    }

    /// <summary>
    /// Same decision order as SetReadDeviceDataFailed, with the configuration failure text as the
    /// fallback.
    /// </summary>
    private void SetParamDeviceFailed()
    {
      if( _lastFinishedSequenceId==EAction.ChannelConnect )
      {
        _resultMsg = _translatedResult.FailedResult.ConnectionNotEstablished.Text;
        _resultStatus = StatusImageStates.Poor;
      }
      else if( _lastFinishedSequenceId == _lastStartedSequenceId )
      {
        _resultMsg = _translatedResult.FailedResult.ConnectionBroken.Text;
        _resultStatus = StatusImageStates.Poor;
      }
      else
      {
        _resultMsg = _translatedResult.FailedResult.ParamDevice.Text;
        _resultStatus = StatusImageStates.Poor;
      }
    }

    private void SetParamDeviceError()
    {
      switch ( _errLevel )
      {
        // For configuration, an error from ESeverity.Comment leaves the base message empty, so
        // only the additional error text is shown.
        case StatusImageStates.Warned: _resultMsg = string.Empty; _resultStatus = _errLevel; break;
        case StatusImageStates.Poor: _resultMsg = _translatedResult.FailedResult.ParamDevice.Text; _resultStatus = _errLevel; break;
        case StatusImageStates.Error: _resultMsg = _translatedResult.ErrorResult.ParamDeviceError.Text; _resultStatus = _errLevel; break;
        case StatusImageStates.Bad: _resultMsg = _translatedResult.ErrorResult.ParamDeviceFatalError.Text; _resultStatus = _errLevel; break;
        default: _resultMsg = string.Empty; _resultStatus = StatusImageStates.Default; break;
      }
    }

    /// <summary>
    /// Diagnostic dump: finseq is the last finished sequence and last is the last started one.
    /// </summary>
    public override string ToString()
    {
      return string.Format( "{0}, steps={1}, err={2}, {3}, finseq={4}, last={5}, cfg={6}, dev={7}, ident={8}, msg={9}, sts={10}, exit={11}"
                          ,_cmd.GetType().Name, _countOfSteps, _errArg, _errLevel, _lastFinishedSequenceId, _lastStartedSequenceId
                          ,_rcvConfDataPackages, _rcvDevDataPackages, _rcvIdDataPackages
                          , _resultMsg, _resultStatus, _sequenceExitState );

    }
  }
}
