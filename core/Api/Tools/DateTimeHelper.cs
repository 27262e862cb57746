using System;

namespace Taldetec.Api.Tools
{
  /// <summary>Fuehrt diverse DateTime-Funktionen aus</summary>
  public class DateTimeHelper
  {
    /// <summary>Uhrzeit umrechnen</summary>
    /// <param name="hours_">Stunden (0 - n)</param>
    /// <param name="minutes_">Minuten (0 - 59)</param>
    /// <returns>Lokales Uhrzeitformat (12/24 Std.)</returns>
    public static string GetLocalTimeString(int hours_, int minutes_)
    {
      // The date part is ignored. hours_ must be 0–23 and minutes_ 0–59, or the DateTime
      // constructor throws.
      var dt = new DateTime(2000, 1, 1, hours_, minutes_, 0);
      return dt.ToShortTimeString();
    }

    /// <summary>Volle Stunde umrechnen</summary>
    /// <param name="hours_">Stunden; ueber 23 zaehlt in den naechsten Tag (25 = 1 Uhr)</param>
    /// <returns>Lokales Uhrzeitformat (12/24 Std.)</returns>
    public static string GetLocalTimeString(int hours_)
    {
      return GetLocalTimeString(hours_ % 24, 0);
    }
  }
}
