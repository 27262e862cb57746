/*
 * Asks the user for confirmation when one specific data item in the checked set has a changed
 * value. IsStepToConfirmOrInformUser records the pending question in _askUser and reports whether
 * one exists. AskUser then reads that flag, so if it runs before the check it finds nothing
 * pending and returns true.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Checker;
using Taldetec.Api.Oem;
using System;
using System.Windows.Forms;


namespace Taldetec.Api.Gui.module
{
  public class MeterChecker : UdfChecker
  {
    private MeterChecker.EAsk _askUser = MeterChecker.EAsk.None;

    public MeterChecker(DataItemsSet dataItems_)
      : base(dataItems_)
    {
    }

    protected override bool IsStepToConfirmOrInformUser()
    {
      this._askUser = MeterChecker.EAsk.None;
      // The item is looked up by its numeric code. A missing item or an unchanged value leaves no
      // question pending.
      DataItemValueBase dataItemBase = ((DataItemCollection)this.DataItems).Find((EDataItem)8601);
      if (dataItemBase != null && dataItemBase.HasChangedValue)
        this._askUser |= MeterChecker.EAsk.AskMeterReading;
      return this._askUser > 0;
    }

    protected override bool AskUser()
    {
      // Defaults to true, so the check passes when no question is pending or when the user answers
      // Yes.
      bool flag = true;
      switch (this._askUser & MeterChecker.EAsk.AskMeterReading)
      {
        case MeterChecker.EAsk.AskMeterReading:
          if (!this.AskUserAboutMeterReading((this._askUser & MeterChecker.EAsk.AskMeterReading) == MeterChecker.EAsk.InfoChangeWaterMeter))
          {
            flag = false;
            break;
          }
          break;
      }
      return flag;
    }

    private bool AskUserAboutMeterReading(bool withStdParamInfo_ = false)
    {
      string text;
      if (withStdParamInfo_)
      {
        // {1} is the newline. The layout is: heading, exchange warning, a blank line, reading
        // notice, then the question, each ending its own line.
        var separateInfo = "{0}{1}{2}{1}{1}{3}{1}{4}{1}";
        text = string.Format(separateInfo,
          ml.ml_string(1255, "ATTENTION!"),
          Environment.NewLine,
          ml.ml_string(1257, "If the managed water meter will be exchanged, default parameter settings have to be set!"),
          ml.ml_string(1251, "The initial meter reading of the device will be changed."),
          ml.ml_string(1256, "Continue?"));
      }
      else
      {
        var separateInfo = "{0}{1}{1}{2}{1}{3}{1}";
        text = string.Format(separateInfo,
          ml.ml_string(1255, "ATTENTION!"),
          Environment.NewLine,
          ml.ml_string(1251, "The initial meter reading of the device will be changed."),
          ml.ml_string(1256, "Continue?"));
      }
      
      // Yes is the default button, and only a Yes answer returns true.
      DialogResult dialogResult = TaldetecMsgBox.Show(text, OemSettings.ProductNameShort, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      return dialogResult == DialogResult.Yes;
    }

    [Flags]
    private enum EAsk
    {
      None = 0,
      AskMeterReading = 2,
      InfoChangeWaterMeter = 4,
    }
  }
}
