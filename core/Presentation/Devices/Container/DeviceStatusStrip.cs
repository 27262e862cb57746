/*
 * Status strip for the device view built on CommonStatusStrip. Its constructor runs the create,
 * initialize and integrate steps for internal controls in that order, inside one suspended layout
 * pass.
 */
using System.Windows.Forms;
using Taldetec.Presentation.Common.Container;
using Taldetec.Presentation.Devices.Controls;

namespace Taldetec.Presentation.Devices.Container
{
    internal class DeviceStatusStrip : CommonStatusStrip
    {
        internal DeviceStatusStrip()
        {
            InitInstance();
        }
        
        /// <summary>
        /// The three steps run in this order between SuspendLayout and ResumeLayout, so adding
        /// controls here causes one relayout.
        /// </summary>
        private void InitInstance()
        {
            SuspendLayout();

            CreateInternalControls();
            InitializeInternalControls();
            IntegrateInternalControls();

            ResumeLayout();
        }
        
        #region InternalControls
        
        private void CreateInternalControls()
        {
        }

        private void InitializeInternalControls()
        {
        }

        private void IntegrateInternalControls()
        {
        }

        #endregion InternalControls
        
    }
}
