/*
 * Supplies the localized texts the XML export uses: the generic export label for error messages,
 * the format label, and the format's sort order. The static constructor loads them on first use,
 * and SetNewLanguage reloads them.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Export.Xml
{
    internal class XmlMessages : MultiLangBase<XmlMessages> { }

    internal static class XmlLanguage
    {
        #region Properties

        internal static string Export
        {
            get;
            private set;
        }

        internal static string XML11
        {
            get;
            private set;
        }

        internal static uint SortOrder
        {
            get;
            private set;
        }

        #endregion

        #region Methods

        static XmlLanguage()
        {
            SetNewLanguage();
        }

        internal static void SetNewLanguage()
        {
            Export = Api.ml.ml_string((int)Api.Lang.COMMON, "export");
            XML11 = XmlMessages.ml_string((int)Api.Lang.XML11, "XML version 1.1|*.xml");
            SortOrder = 2;
        }

        #endregion
    }
}
