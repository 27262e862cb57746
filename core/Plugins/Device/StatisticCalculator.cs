/*
 * Computes month-based dates and values for monthly statistics. GetPrevious steps back a number of
 * months from a reference date, snapping to the month's end where needed, and returns the
 * undefined date on failure. GetAbsoluteValueXMonthAgo derives a value some months back by
 * subtracting later list entries from the first one.
 */
using System;

using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesIntegerTable09;

namespace Taldetec.Plugins.Device
{
  public class StatisticCalculator
  {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(StatisticCalculator));
    private DateTime _lastMonth;
    private bool _alwaysUseEndOfMonth;

    public StatisticCalculator(DateTime lastMonth_, bool alwaysUseEndOfMonth_ = false)
    {
      _lastMonth = lastMonth_;
      _alwaysUseEndOfMonth = alwaysUseEndOfMonth_;
    }
    public DateTime GetPrevious(byte monthCount_)
    {
      DateTime dtReturn = TaldetecDateTime.NotDefinedDateTime;
      if (_lastMonth.Equals(TaldetecDateTime.NotDefinedDateTime))
      {
        return dtReturn;
      }
      try
      {
        DateTime dt = _lastMonth;
        DateTime dtPrev = default(DateTime);

        // When forced, the result is always snapped; otherwise only a reference on its month's
        // last day is. For example, day 30 of a 30-day month, one month back into a 31-day month,
        // gives day 31 at 23:59:59.999, where AddMonths alone gives day 30.
        bool bIsEndOfMonth = true;
        if (!_alwaysUseEndOfMonth)
        {
          bIsEndOfMonth = IsEndOfMonth(dt);
        }
        dtPrev = dt.AddMonths(-monthCount_);
        if (bIsEndOfMonth)
        {
          dtReturn = GetEndOfMonth(dtPrev);
        }
        else
        {
          dtReturn = dtPrev;
        }
      }
      catch (ArgumentOutOfRangeException ex)
      {
        // AddMonths throws when the result falls before DateTime.MinValue; this is logged and
        // mapped to the undefined date.
        string strWarn = "StatisticsCalculator.GetPrevious: lastMonth='{0}', prevCount={1}";
        strWarn = string.Format(strWarn, _lastMonth, monthCount_);
        _log.Warn(strWarn, ex);
        dtReturn = TaldetecDateTime.NotDefinedDateTime;
      }
      return dtReturn;
    }
    private static bool IsEndOfMonth(DateTime dateTime_)
    {
      DateTime dtEndOfMonth = GetEndOfMonth(dateTime_);
      bool bIsEndOfMonth = false;
      // Only the date parts are compared, so any time on the last day counts as month end.
      if (dateTime_.Date.Equals(dtEndOfMonth.Date))
      {
        bIsEndOfMonth = true;
      }
      return bIsEndOfMonth;
    }
    private static DateTime GetEndOfMonth(DateTime dateTime_)
    {
      DateTime dtReturn = new DateTime(dateTime_.Year, dateTime_.Month, DateTime.DaysInMonth(dateTime_.Year, dateTime_.Month), 23, 59, 59, 999);
      return dtReturn;
    }
    /// <param name="monthIdx_">"last" month => 0</param>
    public static MbusValueIntOverflow GetAbsoluteValueXMonthAgo(MbusValuesList mvMonthValues_, int monthIdx_)
    {
      // This invalid placeholder is returned on each early exit: a missing list, an index outside
      // it, or an invalid first entry.
      MbusValueIntOverflow theReturnValue = new MbusValueUnitsHCA(0, 0, (uint)0);
      theReturnValue.SetValid(false);

      if (mvMonthValues_ == null || mvMonthValues_.Count <= 0)
      {
        return theReturnValue;
      }

      if (monthIdx_ < 0 || monthIdx_ >= mvMonthValues_.Count)
      {
        return theReturnValue;
      }

      MbusValueIntOverflow valLastMonth = mvMonthValues_[0] as MbusValueIntOverflow;
      if (valLastMonth == null || !valLastMonth.Valid)
      {
        return theReturnValue;
      }
      theReturnValue = valLastMonth.Clone() as MbusValueIntOverflow;
      if (theReturnValue == null)
      {
        throw new InvalidCastException("Value at last monthend must be inherited from MbusValueIntOverflow");
      }

      if (monthIdx_==0)
      {
        return theReturnValue;
      }

      // Subtracts entries 1 to monthIdx in turn, so monthIdx 2 gives entry0 − entry1 − entry2.
      // Because monthIdx < Count, i + 1 stays in range. The first missing or invalid entry marks
      // the result invalid and stops.
      for (int i=0; i<monthIdx_; ++i)
      {
        MbusValueIntOverflow t = mvMonthValues_[i + 1] as MbusValueIntOverflow;
        if (t != null && t.Valid)
        {
          theReturnValue.Subtract(t);
        }
        else
        {
          theReturnValue.SetValid(false);
          break;
        }
      }


      return theReturnValue;
    }
  }
}
