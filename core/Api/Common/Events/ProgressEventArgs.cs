using System;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// progress event arguments.
  /// Used to Get the message ident number and progress index.
  /// </summary>
  //--------------------------------------------------------------
  public class ProgressEventArgs : EventArgs
  {
    public string IdentNum { get; private set; }
    public UInt32 Count { get; private set; }
    public UInt32 Amount { get; private set; }
    public UInt32 Percent { get; private set; }

    public ProgressEventArgs(string idNum_, UInt32 count_, UInt32 amount_)
    {
      IdentNum = idNum_;
      Count = count_;
      Amount = amount_;

      // A zero Amount gives 0 percent instead of a division by zero. Integer division rounds down:
      // 1 of 3 gives 33. Count is multiplied by 100 in UInt32 first, so a Count above about 42.9
      // million wraps around.
      if (Amount != 0)
        Percent = (100 * Count) / Amount;
      else
        Percent = 0;
    }
  }
}
