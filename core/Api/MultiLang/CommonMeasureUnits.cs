/*
 * Exposes localized day and month unit names as static properties. Each one asks
 * MultiLangBase<ml>.ml_string for a text by numeric id, passing an English default. Nothing is
 * cached, so every read repeats the lookup.
 */
namespace Taldetec.Api.MultiLang
{
    public class CommonMeasureUnits
    {
        #region Public Properties

        public static string Day
        {
            get
            {
                return MultiLangBase<ml>.ml_string(160, "Day");
            }
        }


        public static string DayPlural
        {
            get
            {
                return MultiLangBase<ml>.ml_string(161, "Days");
            }
        }
        /// <summary>
        /// This has the same English default as DayPlural but its own id, so the two properties can
        /// resolve to different texts.
        /// </summary>
        public static string DayPluralGenitive
        {
            get
            {
                return MultiLangBase<ml>.ml_string(163, "Days");
            }
        }


        public static string Month
        {
            get
            {
                return MultiLangBase<ml>.ml_string(158, "Month");
            }
        }


        public static string MonthPlural
        {
            get
            {
                return MultiLangBase<ml>.ml_string(159, "Months");
            }
        }

        public static string MonthPluralGenitive
        {
            get
            {
                return MultiLangBase<ml>.ml_string(162, "Months");
            }
        }

        #endregion
    }
}
