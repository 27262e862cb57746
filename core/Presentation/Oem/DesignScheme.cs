/*
 * Design areas used as keys to look up the OEM fill colour, text colour and font, with None as
 * zero.
 */
namespace Taldetec.Presentation.Oem
{   internal enum DesignScheme
    {   None = 0,
        Application,
        MainFormHeader,
        Header,
        Footer,
        Information,
        Warning,
        Error,
        Success,
        Activated,
        Title,
        Disabled,
        Accent1,
        Accent2,
        Accent3,
        Modified
    }
}
