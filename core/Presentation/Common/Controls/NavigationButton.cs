using System.Windows.Forms;

using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Button of the device navigator. Its editor page is shown while the button is activated and
    /// hidden while it is only loaded; the activated button has the activation design.
    /// </summary>
    internal class NavigationButton : Taldetec.Presentation.Controls.ButtonBase, INavigationButton
    {
        #region fields

        private State _status = State.Loaded;

        #endregion

        internal enum State
        {
            Loaded,
            Activated,
        }

        #region properties

        public int HelpJumpAddress { get; set; }

        /// <summary>
        /// The editor page this button shows.
        /// </summary>
        public Control EditorPage { get; set; }

        public State Status
        {
            get { return _status; }
            set
            {
                _status = value;
                bool isActivated = (_status == State.Activated);
                IOemDesign design = isActivated ? OemDesign.ActivateDesign : OemDesign.AppDesign;
                design.SetTo(this);

                if (EditorPage != null)
                {
                    EditorPage.Visible = isActivated;
                    if (isActivated)
                        EditorPage.BringToFront();
                }
            }
        }

        #endregion

        #region methods

        internal NavigationButton()
        {
            Dock = DockStyle.Fill;
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            FlatStyle = FlatStyle.Flat;
            ((IOemDesign)OemDesign.AppDesign).SetTo(this);
        }

        #endregion
    }
}
