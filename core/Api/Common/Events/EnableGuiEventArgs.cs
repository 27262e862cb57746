/*
 * Carries the data a plugin sends with the SetGuiEnabled event: the command id, its result, a
 * caption and message text, whether the GUI is enabled and whether progress is shown.
 */
using System;
using Taldetec.Api.Common.Commands;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Standard command notify event arguments
  /// </summary>
  //--------------------------------------------------------------
  public class EnableGuiEventArgs : EventArgs
  {
    #region Properties

    public ECommandId Id { get; private set; }
    public ECmdResult Result { get; private set; }
    public string Caption { get; private set; }
    public string Message { get; private set; }
    /// <summary>
    /// Defaults to true in both constructors unless the caller passes false.
    /// </summary>
    public bool Enabled { get; private set; }
    public bool ShowProgress { get; private set; }

    #endregion Properties


    #region Constructor
    //--------------------------------------------------------------
    public EnableGuiEventArgs(ECommandId id_, bool showProgress_ = false, bool enabled_ = true) :
      this(id_, ECmdResult.Succeeded, string.Empty, string.Empty, showProgress_, enabled_)
    {
      // Intentionally left blank.
    }
    //--------------------------------------------------------------
    public EnableGuiEventArgs(ECommandId id_, ECmdResult result_, string caption_, string message_, bool showProgress_ = false, bool enabled_ = true)
    {
      // The short constructor sends its id here with Succeeded and empty caption and message.
      this.Id = id_;
      this.Result = result_;
      // Null text becomes string.Empty, so handlers can read Caption and Message without checking
      // for null.
      this.Caption = caption_ ?? string.Empty;
      this.Message = message_ ?? string.Empty;
      this.ShowProgress = showProgress_;
      this.Enabled = enabled_;
    }
    #endregion Constructor
  }
}
