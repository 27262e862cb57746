using System.Windows.Forms;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Common.Controls.Interfaces;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Button in the footer of a device mask (close, read out ...). A click runs its command; the
    /// command disables the button while it runs. ActionKeycode is the function key that clicks
    /// it in its view.
    /// </summary>
    internal class FooterButton : Taldetec.Presentation.Controls.ButtonBase, ICommonButton
    {
        #region properties

        public Keys ActionKeycode { get; set; }

        public new ICommonCommand Command
        {
            get { return base.Command as ICommonCommand; }
            set
            {
                if (Command != null)
                    Command.Remove(this);

                base.Command = value;

                if (Command != null)
                    Command.Add(this);
            }
        }

        #endregion

        #region methods

        internal FooterButton()
        {
            ActionKeycode = Keys.None;
        }

        #endregion
    }
}
