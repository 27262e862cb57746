/*
 * Range checks for kq, kc and k-stufe values, each returning ValueOK or a specific error code from
 * the enum.
 */
namespace Taldetec.Data.Editors.HeatingDeviceValues
{
  internal static class ValidatingKStufe202
  {
    #region Public Enums

    /// <summary>
    /// The codes start at 2000, and every check returns exactly one of them.
    /// </summary>
    public enum EValidationError : ushort
    {
      ValueOK = 2000,
      KqValueToSmall = 2001,
      KqValueToBig = 2002,
      KcValueToSmall = 2003,
      KcValueToBig = 2004,
      KValueByDualSensorNotValid = 2005,
      KValueBySensorNotValid = 2006
    }

    #endregion Public Enums

    #region Private Constant Fields

    private const float KqValueMin = 0.021f;
    private const float KqValueMax = 10;

    private const float KcValueMin = 0.001f;
    private const float KcValueMax = 5;

    private const ushort KValueByDualSensor = 999;
    private const ushort KValueBySensor = 255;
    private const ushort KValueMin = 1;

    #endregion Private Constant Fields

    public static EValidationError ValidatingKqValue(float kqValue_)
    {
      // Both bounds are inclusive: 0.021 and 10 return ValueOK. A NaN fails both comparisons and
      // so also returns ValueOK.
      if (kqValue_ < KqValueMin)
      {
        return EValidationError.KqValueToSmall;
      }
      if (kqValue_ > KqValueMax)
      {
        return EValidationError.KqValueToBig;
      }
      return EValidationError.ValueOK;
    }

    public static EValidationError ValidatingKcValue(float kcValue_)
    {
      if (kcValue_ < KcValueMin)
      {
        return EValidationError.KcValueToSmall;
      }
      if (kcValue_ > KcValueMax)
      {
        return EValidationError.KcValueToBig;
      }
      return EValidationError.ValueOK;
    }

    public static EValidationError ValidatingKStufe(int kStufe_, bool isDualSensor_ = true)
    {
      // For example, 300 with isDualSensor_ false exceeds 255 and returns KValueBySensorNotValid.
      // 0 returns that same code even for dual sensors.
      if ((!isDualSensor_ && (kStufe_ > KValueBySensor)) || (kStufe_ < KValueMin))
      {
        return EValidationError.KValueBySensorNotValid;
      }
      // 300 with isDualSensor_ true passes the first check and, being at most 999, returns
      // ValueOK.
      if ((isDualSensor_) && (kStufe_ > KValueByDualSensor))
      {
        return EValidationError.KValueByDualSensorNotValid;
      }
      return EValidationError.ValueOK;
    }
  }
}
