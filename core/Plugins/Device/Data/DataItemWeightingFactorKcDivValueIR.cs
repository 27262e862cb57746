/*
 * Defines a hidden, read-only integer item with id WGLookUpR that the UI treats as dynamic and not
 * as a system item. It has no IDataCreator factory, and it reuses the name and description text of
 * DataItemWeightingFactorKcValueIW.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  [Browsable(false)]
  [ReadOnly(true)]
  public class DataItemWeightingFactorKcDivValueIR : DataItemInteger
  {
    #region Constructor & Destructor

    private DataItemWeightingFactorKcDivValueIR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWeightingFactorKcDivValueIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WGLookUpR, value_, valid_, category_)
    {
      SetUIState(EUiState.System, false);
      SetUIState(EUiState.Dynamic, true);
    }

    #endregion

    #region Properties
    public override string TranslatedName
    {
      get { return "WeightingFactorKcValue"; }
    }

    public override string Description
    {
      get { return "Weighting Factor KC Value"; }
    }
    #endregion
  }
}
