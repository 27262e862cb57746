/*
 * Asks the user to confirm before a step goes on when the device's walk-by setting is about to be
 * cleared. IsStepToConfirmOrInformUser compares the low two bits of the AMR_WALK_BY item's initial
 * and current values and records the outcome in _askUser. AskUser, which the base class calls only
 * after that check, reads the flag and shows a yes/no message box. Each check resets the flag, so
 * the two calls must run in that order.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Commands;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Forms;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Checker
{
  public class WalkByAmrUdfChecker : UdfChecker
  {
    #region Types

    [Flags]
    private enum EAsk
    {
      None = 0x00,
      ClearWalkBy = 0x01,
    }

    #endregion Types

    #region Data

    /// <summary>
    /// Written by IsStepToConfirmOrInformUser and read by AskUser; this is the only state the two
    /// calls share.
    /// </summary>
    private EAsk _askUser = EAsk.None;

    #endregion Data

    #region Constructor

    public WalkByAmrUdfChecker(DataItemsSet dataItems_)
      : base(dataItems_)
    {
    }

    #endregion Constructor

    #region Implement abstract memebers
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
    protected override bool IsStepToConfirmOrInformUser()
    {
      _askUser = EAsk.None;

      // A missing item, or one that is not a DataItemInteger, gives null, so no question is asked.
      DataItemInteger walkByData = DataItems.Find(EDataItem.AMR_WALK_BY) as DataItemInteger;
      if (walkByData != null)
      {
        int amrMask = 0x03;

        int walkByIni    = (int)walkByData.InitValue & amrMask;
        int walkByCurrent= walkByData.ItemValue & amrMask;

        // Example: an initial value of 0x07 masks to 0x03 and qualifies, and a current value of
        // 0x01 masks to 0x01, which differs, so the user is asked. If the initial value lacks
        // either bit, nothing is asked, whatever the current value is.
        if (walkByIni == amrMask)
        {
          if (walkByCurrent != walkByIni)
          {
            _askUser |= EAsk.ClearWalkBy;
          }
        }
      }

      return (_askUser != EAsk.None);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
    protected override bool AskUser()
    {
      bool isAllowed = true;

      // Masks out any other flags so that only ClearWalkBy decides whether the dialog is shown.
      EAsk askUser = _askUser & EAsk.ClearWalkBy;
      if (askUser == EAsk.ClearWalkBy)
      {
        if (!AskUserAboutWalkBy())
        {
          isAllowed = false;
        }
      }

      return isAllowed;
    }

    #endregion Implement abstract memebers

    #region Helpers

    private bool AskUserAboutWalkBy()
    {
      string msgBoxText = ml.ml_string(1255, "ATTENTION!");
      msgBoxText += Environment.NewLine;
      msgBoxText += ml.ml_string(1143, "The walk-by properties of the device are turned off.{99}"
                                       + "This can not be undone.");
      msgBoxText += Environment.NewLine + Environment.NewLine;
      msgBoxText += ml.ml_string(1256, "Continue?");
      msgBoxText += Environment.NewLine;

      // Yes is the default button. Any result other than Yes blocks the step.
      DialogResult result = TaldetecMsgBox.Show(msgBoxText, OemSettings.ProductNameShort, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

      return (result == DialogResult.Yes);
    }

    #endregion Helpers
  }
}
