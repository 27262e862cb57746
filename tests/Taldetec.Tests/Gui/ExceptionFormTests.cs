/*
 * Builds an ExceptionLog from an ExceptionStruct with a date, message, category and severity,
 * opens an ExceptionForm on it and checks the form title and the two header labels.
 */
namespace Taldetec.Tests.Gui
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Exception.BusinessObjects;
    using Taldetec.Api.Gui.Forms;
    using Xunit;

    /// <summary>
    /// The exception report shows the category of the logged error as its title, and its
    /// severity and date in the header.
    /// </summary>
    public class ExceptionFormTests
    {
        [Fact]
        public void The_report_shows_category_severity_and_date_of_the_error()
        {
            var errorDate = new DateTime(2024, 5, 6, 7, 8, 9);
            var log = new ExceptionLog(new ExceptionStruct
            {
                _errorDateTime = errorDate,
                _msgResId = "The data could not be exported.",
                _categoryId = (int)ExceptionCategory.UserException,
                _severityId = (int)ExceptionSeverity.Warning,
            });
            // The expected date text is built with the test thread's UI culture and its full
            // date-time pattern, so the check does not depend on one fixed language or format.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

            using (var form = new ExceptionForm(log))
            {
                Assert.Equal("User error", form.Text);
                // Controls.Find with true also searches nested containers; if no control has that
                // name, [0] throws and the test fails.
                Assert.Equal("Warning", form.Controls.Find("lbExceptionSeverity", true)[0].Text);
                Assert.Equal(errorDate.ToString(culture.DateTimeFormat.FullDateTimePattern, culture), form.Controls.Find("lbExceptionDateTime", true)[0].Text);
            }
        }
    }
}
