/*
 * Concrete factory data that carries only the application's main form and adds nothing to the
 * base.
 */
using Taldetec.Presentation.Data.Interfaces;
using System.Windows.Forms;

namespace Taldetec.Presentation.Data
{
    public class DefaultData : UiFactoryData
    {
        #region [Constructor]
        public DefaultData(Form appMainForm) : base(appMainForm)
        {

        }

        #endregion
    }
}
