/*
 * Abstract base for the data handed to UI factories. It stores the application's main form once at
 * construction and exposes it read-only through the factory data interface.
 */
using Taldetec.Presentation.Data.Interfaces;
using System.Windows.Forms;

namespace Taldetec.Presentation.Data
{
    public abstract class UiFactoryData : IFactoryData
    {
        #region IFactoryData member
        /// <summary>
        /// Only reachable through an IFactoryData reference, because the implementation is
        /// explicit.
        /// </summary>
        Form IFactoryData.MainForm
        {
            get
            {
                return mainForm;
            }
        }
        #endregion

        #region [Property]

        private readonly Form mainForm;

        #endregion
        #region [Constructor]

        protected UiFactoryData(Form appMainForm)
        {
            mainForm = appMainForm;
        }

        #endregion
    }
}
