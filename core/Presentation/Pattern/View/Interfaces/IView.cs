using System.Windows.Forms;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Pattern.View.Interfaces
{   public interface IView
        : IModelViewPresenter
    {   /// <summary>
        /// Get the main window object where the view is hosted..
        /// </summary>
        Form Form { get; }
    }
}
