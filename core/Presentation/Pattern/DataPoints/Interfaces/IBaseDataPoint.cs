using Taldetec.Presentation.Controls.Editors;

namespace Taldetec.Presentation.Pattern.DataPoints.Interfaces
{   internal interface IBaseDataPoint
    {   string Title { get; set; }

        // Scaled out value.
        string Value { get; set; }

        /// <summary>
        /// Title, value and unit are shown as text.
        /// </summary>
        string Unit { get; set; }

        // Get/set status of the the data point origin, means if the data point is
        // valid, an error occured-
        EditorState Status { get; set; }
    }
}
