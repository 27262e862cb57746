/*
 * Decides whether a requested data item may be applied by comparing the algorithm settings of a
 * source and a target data-item set. GetAndCheckAlgorithm pulls the AlgorithmR bits out of each
 * set's algorithm settings item, and every other method builds on its out values.
 * IsAllowedAlgorithm requires both sets to agree on the algorithm and then branches on the id of
 * the wished item. IsAllowedWeightingFactor runs IsAllowedAlgorithm first, then adds
 * algorithm-family and K20X range checks. No state is kept between calls.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;

namespace Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers
{
  public static class AlgorithmChecker
  {
    #region check results
    /// <summary>
    /// Both outs are set to null before any lookup, so callers can test them whatever code is
    /// returned. If only one side's bits are found, that out stays non-null even though the result
    /// is AlgorithmItemDoesNotExist. The sets themselves are not null-checked here; the public
    /// helpers check them before calling.
    /// </summary>
    public static ECheckDataCompatibilityErrors
      GetAndCheckAlgorithm (DataItemsSet itemsSrc_, DataItemsSet itemsTarget_,  out DataItemBitsAsAlgorithmR algBitsSrc_, out DataItemBitsAsAlgorithmR algBitsTarget_)
    {
      var result = ECheckDataCompatibilityErrors.Ok;
      algBitsSrc_ = null;
      algBitsTarget_ = null;

      // The as cast turns an algorithm item of another type into null, so it yields the same error
      // as an absent item.
      var alSrc = itemsSrc_ .GetSetAlgorithm () as DataItemAlgorithmSettingsBase;
      var alTarget = itemsTarget_.GetSetAlgorithm () as DataItemAlgorithmSettingsBase;

      if (alSrc == null || alTarget == null)
      {
        result = ECheckDataCompatibilityErrors.AlgorithmItemDoesNotExist;
      }
      else
      {
        algBitsSrc_ = alSrc.Find (EDataItem.AlgorithmR) as DataItemBitsAsAlgorithmR;
        algBitsTarget_ = alTarget.Find (EDataItem.AlgorithmR) as DataItemBitsAsAlgorithmR;

        if (algBitsSrc_ == null || algBitsTarget_ == null)
        {
          result = ECheckDataCompatibilityErrors.AlgorithmItemDoesNotExist;
        }
        else
        {
          // Only the enum values are compared, so a source of Whe3 and a target of Whe4 gives
          // AlgorithmDifferent.
          if (!algBitsSrc_.EnumValue.Equals (algBitsTarget_.EnumValue))
          {
            result = ECheckDataCompatibilityErrors.AlgorithmDifferent;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// The error code from GetAndCheckAlgorithm is discarded and only the outs are used, so a
    /// missing item on either side gives false.
    /// </summary>
    public static bool IsTheSameAlgorithm (DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
    {
      if (itemsSrc_ == null)
      {
        throw new ArgumentNullException ("itemsSrc_");
      }

      if (itemsTarget_ == null)
      {
        throw new ArgumentNullException ("itemsTarget_");
      }

      bool result;
      DataItemBitsAsAlgorithmR algSrc;
      DataItemBitsAsAlgorithmR algTarget;
      GetAndCheckAlgorithm (itemsSrc_, itemsTarget_, out algSrc, out algTarget);

      if (algSrc == null || algTarget == null)
      {
        result = false;
      }
      else
      {
        // Decided by the bit items' own Equals, not by the EnumValue comparison that
        // GetAndCheckAlgorithm makes.
        result = algSrc.Equals (algTarget);
      }

      return result;
    }

    /// <summary>
    /// Both bits items must exist, but only the target's enum value is compared, taken as the
    /// algorithm the device will end up with.
    /// </summary>
    public static bool WillbeAlgorithm (DataItemsSet itemsSrc_, DataItemsSet itemsTarget_, DataItemBitsAsAlgorithmR.EAlgorithm algorithm_)
    {
      bool result = false;

      if (itemsSrc_ == null)
      {
        throw new ArgumentNullException ("itemsSrc_");
      }

      if (itemsTarget_ == null)
      {
        throw new ArgumentNullException ("itemsTarget_");
      }

      DataItemBitsAsAlgorithmR algSrc;
      DataItemBitsAsAlgorithmR algTarget;
      GetAndCheckAlgorithm (itemsSrc_, itemsTarget_, out algSrc, out algTarget);

      if (algSrc != null && algTarget != null)
      {
        result = algTarget.EnumValue.Equals (algorithm_);
      }

      return result;
    }

    /// <summary>
    /// The source value wins only when its bits item exists and is Checked; otherwise the target's
    /// value is used, and false is returned when neither exists.
    /// </summary>
    public static bool Is20XAlgorithm (DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
    {
      bool result = false;

      if (itemsSrc_ == null)
      {
        throw new ArgumentNullException ("itemsSrc_");
      }

      if (itemsTarget_ == null)
      {
        throw new ArgumentNullException ("itemsTarget_");
      }

      DataItemBitsAsAlgorithmR algSrc;
      DataItemBitsAsAlgorithmR algTarget;
      GetAndCheckAlgorithm (itemsSrc_, itemsTarget_, out algSrc, out algTarget);

      // Because result starts false, the |= leaves result equal to this single comparison.
      if (algSrc != null && algSrc.Checked)
      {
        result |= algSrc.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm._20X);
      }
      else if (algTarget != null)
      {
        result |= algTarget.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm._20X);
      }

      return result;
    }

    /// <summary>
    /// Uses the same source-or-target rule as Is20XAlgorithm, and is true for either Whe3 or Whe4.
    /// </summary>
    public static bool IsWheAlgorithm (DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
    {
      bool result = false;

      if (itemsSrc_ == null)
      {
        throw new ArgumentNullException ("itemsSrc_");
      }

      if (itemsTarget_ == null)
      {
        throw new ArgumentNullException ("itemsTarget_");
      }

      DataItemBitsAsAlgorithmR algSrc;
      DataItemBitsAsAlgorithmR algTarget;
      GetAndCheckAlgorithm (itemsSrc_, itemsTarget_, out algSrc, out algTarget);

      if (algSrc != null && algSrc.Checked)
      {
        result |= algSrc.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm.Whe3);
        result |= algSrc.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm.Whe4);
      }
      else if (algTarget != null)
      {
        result |= algTarget.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm.Whe3);
        result |= algTarget.EnumValue.Equals (DataItemBitsAsAlgorithmR.EAlgorithm.Whe4);
      }

      return result;
    }
    #endregion

    #region check source vs target
    /// <summary>
    /// A null set throws ArgumentNullException from IsTheSameAlgorithm before any id is mapped.
    /// </summary>
    public static ECheckDataCompatibilityErrors
      IsAllowedAlgorithm (DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
    {
      var result = ECheckDataCompatibilityErrors.Ok;

      if (!IsTheSameAlgorithm (itemsSrc_, itemsTarget_))
      {
        result = ECheckDataCompatibilityErrors.AlgorithmIsNotTheSame;
      }
      else
      {
        // The numeric id of the wished item is mapped onto EDataItem, and only the sensor items
        // and Algorithm20x are handled.
        var targetId = (EDataItem)Enum.ToObject (typeof (EDataItem), wishValue_.Id);
        switch (targetId)
        {
          case EDataItem.SensorType:
          case EDataItem.SensorChinese:
          case EDataItem.SensorSingleDual:
          {
            var willbeWhe3 = WillbeAlgorithm (itemsSrc_, itemsTarget_, DataItemBitsAsAlgorithmR.EAlgorithm.Whe3);
            var willbeWhe4 = WillbeAlgorithm (itemsSrc_, itemsTarget_, DataItemBitsAsAlgorithmR.EAlgorithm.Whe4);

            // Sensor items need the target algorithm to be Whe3 or Whe4.
            if (!(willbeWhe3 || willbeWhe4))
            {
              result = ECheckDataCompatibilityErrors.SensorTypeVsAlgorithmCompatibility;
            }

            //Add restrictions when PRIN8 have TYPECODE = 0x50 and app tries set FAR sensor or single sensor
            if (targetId == EDataItem.SensorType)
            {
              // Each later assignment overwrites the earlier one, so the single-sensor error
              // outranks the far-flow error, which outranks the algorithm error. Example: a
              // non-Whe target with a far sensor that will also be single gives
              // SensorTypeSingleSensorVsAlgorithmCompatibility.
              if (SensorChecker.IsFarSensorPresent (itemsTarget_))
              {
                result = ECheckDataCompatibilityErrors.SensorTypeVsFarFlowCompatibility;
              }

              if (SensorChecker.WillbeSingleSensor (itemsSrc_, itemsTarget_))
              {
                result = ECheckDataCompatibilityErrors.SensorTypeSingleSensorVsAlgorithmCompatibility;
              }
            }

          }
            break;

          case EDataItem.Algorithm20x:
            // Algorithm20x is accepted only if the target's algorithm is _20X.
            if (!WillbeAlgorithm (itemsSrc_, itemsTarget_, DataItemBitsAsAlgorithmR.EAlgorithm._20X))
            {
              result = ECheckDataCompatibilityErrors.K20XVsAlgorithmCompatibility;
            }
            break;

          default:
            // Any other item id is rejected with an exception, not with an error code.
            throw new ArgumentOutOfRangeException ();
        }
      }

      return result;
    }

    public static ECheckDataCompatibilityErrors
      IsAllowedWeightingFactor (DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
    {
      var result = ECheckDataCompatibilityErrors.Ok;

      // Any non-Ok code from the algorithm check is returned unchanged, so the range checks below
      // run only after the same-algorithm and item-id rules pass.
      var checkResult = IsAllowedAlgorithm (wishValue_, itemsSrc_, itemsTarget_);
      if (checkResult != ECheckDataCompatibilityErrors.Ok)
      {
        return checkResult;
      }

      var targetId = (EDataItem)Enum.ToObject (typeof (EDataItem), wishValue_.Id);
      switch (targetId)
      {
        case EDataItem.SensorType:
        case EDataItem.SensorChinese:
        case EDataItem.SensorSingleDual:
          {
            // Whether the algorithm counts as Whe follows IsWheAlgorithm's rule: a checked source
            // value takes priority over the target's.
            if (!IsWheAlgorithm(itemsSrc_, itemsTarget_))
            {
              result = ECheckDataCompatibilityErrors.SensorTypeVsAlgorithmCompatibility;
            }
          }
          break;

        case EDataItem.Algorithm20x:
          {
            if (!Is20XAlgorithm(itemsSrc_, itemsTarget_))
            {
              result = ECheckDataCompatibilityErrors.K20XAlgorithmIsNot20XType;
            }
            else
            {
              var K20XValue = SensorChecker.WillbeK20XValue(itemsSrc_, itemsTarget_);

              // The allowed K20X range depends on the sensor layout: 0 to 999 for dual sensors and
              // 0 to 255 otherwise. Example: a value of 300 passes for dual but gives
              // K20XVsWheDFS0Range for single.
              if (SensorChecker.WillbeDualSensor(itemsSrc_, itemsTarget_))
              {
                if (K20XValue < 0 || K20XValue > 999)
                {
                  result = ECheckDataCompatibilityErrors.K20XVsWheDFS3Range;
                }
              }
              else
              {
                if (K20XValue < 0 || K20XValue > 255)
                {
                  result = ECheckDataCompatibilityErrors.K20XVsWheDFS0Range;
                }
              }
            }
          }
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }

      return result;
    }
    #endregion

  }
}
