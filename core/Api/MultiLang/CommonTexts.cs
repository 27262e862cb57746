/*
 * Exposes common button and status texts as static properties. Each read looks the text up through
 * MultiLangBase<ml>.ml_string by numeric id, passing an English default.
 */
namespace Taldetec.Api.MultiLang
{
    public static class CommonTexts
    {

        public static string Close
        {
            get
            {
                // The leading '&' belongs to the default string passed to the lookup; nothing here
                // adds or strips it.
                return MultiLangBase<ml>.ml_string(156, "&Close");
            }
        }


        public static string Yes
        {
            get
            {
                return MultiLangBase<ml>.ml_string(173, "&Yes");
            }
        }


        public static string No
        {
            get
            {
                return MultiLangBase<ml>.ml_string(493, "&No");
            }
        }

        public static string Unknown
        {
            get
            {
                return MultiLangBase<ml>.ml_string(496, "Unknown");
            }
        }

        public static string Gas
        {
            get
            {
                return MultiLangBase<ml>.ml_string(236, "Gas");
            }
        }
    }
}
