/*
 * Gates a step on an optional user question. IsNextStepAllowed first asks the subclass whether
 * anything needs confirming. Only if it does is AskUser called, and its answer decides; otherwise
 * the step is allowed.
 */
using Taldetec.Api.Data;

namespace Taldetec.Api.Gui.Checker
{
  public abstract class UdfChecker
  {
    #region Abstract

    protected abstract bool IsStepToConfirmOrInformUser();
    protected abstract bool AskUser();

    #endregion Abstract

    #region Properties Get & Set

    public DataItemsSet DataItems
    {
      get;
      private set;
    }

    #endregion Properties Get & Set

    #region C'Tor

    protected UdfChecker(DataItemsSet dataItems_)
    {
      DataItems = dataItems_;
    }

    #endregion

    #region Methods

    public bool IsNextStepAllowed()
    {
      bool isAllowed = true;

      if (IsStepToConfirmOrInformUser())
      {
        // The check runs first, so AskUser can rely on state the check has just recorded.
        isAllowed = AskUser();
      }

      return isAllowed;
    }

    #endregion Methods
  }
}
