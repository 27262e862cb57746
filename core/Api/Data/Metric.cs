using System;

namespace Taldetec.Api.Data
{
    public static class Metric
    {
        /// <summary>
        /// Metric prefixes always come in groups of 3.
        /// Official Metric Prefixes do not include Deca, Hecto, Deci and Centi.
        /// The SI Site is here: http://physics.nist.gov/cuu/Units/prefixes.html.
        /// (See list of prefixes below in the table).
        /// </summary>
        public enum EMetricPrefix
        {
            Tera = 12,
            Giga = 9,
            MegaDeca = 7, // Deca always prefixed with Mega    
            Mega = 6,
            KiloDeca = 4,
            Kilo = 3,     // Deca always prefixed with Kilo. and Hecto
            Hecto = 2,
            Deca = 1,    // Deca always prefixed with Mega, Kilo and Hecto
            Deka = Deca,
            None = 0,
            Unity = None,
            Deci = -1,     // Deci always prefixed with Milli or Centi
            Centi = -2,  // Deci always prefixed with Milli or Centi
            Milli = -3,
            MilliDeci = -4,
            Micro = -6,
            MicroDeci = -7,
            Nano = -9,
            Pico = -12,
        }

        /// <summary>
        /// Even though there are four prefixes not in groups of 3, the divisor
        /// to get an accuracy level to match with the prefix is 3
        /// </summary>
        public const int MetricPrefixModulo = 3;

        /// <summary>
        /// Returns the SI symbol; MegaDeca, KiloDeca, MilliDeci and MicroDeci have no entry and
        /// throw ArgumentOutOfRangeException, as does any value not in the enum.
        /// </summary>
        public static string GetShortMetricPrefix(EMetricPrefix metricPrefix_)
        {
            switch (metricPrefix_)
            {
                case EMetricPrefix.Tera:
                    return "T";

                case EMetricPrefix.Giga:
                    return "G";

                case EMetricPrefix.Mega:
                    return "M";

                case EMetricPrefix.Kilo:
                    return "k";

                case EMetricPrefix.Hecto:
                    return "h";

                case EMetricPrefix.Deca:
                    return "da";

                // No prefix gives an empty string so the result can be placed straight before a
                // unit.
                case EMetricPrefix.None:
                    return string.Empty;

                case EMetricPrefix.Deci:
                    return "d";

                case EMetricPrefix.Centi:
                    return "c";

                case EMetricPrefix.Milli:
                    return "m";

                case EMetricPrefix.Micro:
                    return "μ";

                case EMetricPrefix.Nano:
                    return "n";

                case EMetricPrefix.Pico:
                    return "p";

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the lower-case SI name; the same combined prefixes as in the short form throw.
        /// </summary>
        public static string GetLongMetricPrefix(EMetricPrefix metricPrefix_)
        {
            switch (metricPrefix_)
            {
                case EMetricPrefix.Tera:
                    return "tera";

                case EMetricPrefix.Giga:
                    return "giga";

                case EMetricPrefix.Mega:
                    return "mega";

                case EMetricPrefix.Kilo:
                    return "kilo";

                case EMetricPrefix.Hecto:
                    return "hecto";

                case EMetricPrefix.Deca:
                    return "deca";

                case EMetricPrefix.None:
                    return string.Empty;

                case EMetricPrefix.Deci:
                    return "deci";

                case EMetricPrefix.Centi:
                    return "centi";

                case EMetricPrefix.Milli:
                    return "milli";

                case EMetricPrefix.Micro:
                    return "micro";

                case EMetricPrefix.Nano:
                    return "nano";

                case EMetricPrefix.Pico:
                    return "pico";

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
