/*
 * Defines the read-only KC weighting factor with id WGLookUpRead, marked dynamic in the UI;
 * through DataItemWeightingFactorKcBase its value is rescaled, range-checked and rounded, so a
 * stored 250 becomes 2.5.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Data
{

  [Serializable]
  [ReadOnly(true)]
  [RelatedTo(EDataItem.Version)]
  public class DataItemWeightingFactorKcR : DataItemWeightingFactorKcBase
  {
    #region Constructor & Destructor

    private DataItemWeightingFactorKcR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWeightingFactorKcR(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WGLookUpRead, value_, valid_, category_)
    {
      SetUIState(EUiState.Dynamic, true);
    }

    #endregion

  }

}
