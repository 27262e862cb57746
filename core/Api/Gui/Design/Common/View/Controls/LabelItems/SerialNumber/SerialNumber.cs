/*
 * An auto-sized label that shows the text of a SerialNumberProviderNode and, once parented, docks
 * left with six pixels of padding. The text is filled in PostInitialize, so an instance without a
 * parent does not get it from there.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems.SerialNumber
{
    public sealed class SerialNumber : LabelBase
    {
        #region Var(s)

        /// <summary>
        /// Each label creates its own provider node, which is read on every text update.
        /// </summary>
        private readonly IPropertyText _mlaNode = new SerialNumberProviderNode();
        #endregion

        #region Constructors

        public SerialNumber(IOemDesign oemDesign)
            : base(oemDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoSize = true;
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null)
            {
                Dock = DockStyle.Left;
                BringToFront();

                // Pulls the node's text when the label is placed, before the padding is set.
                OnUpdateText(this, new EventArgs());

                Padding = new Padding(6);
            }
        }
        #endregion

        #region - IView -

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            // Replaces Text outright without calling the base, so only the node's text is shown.
            Text = _mlaNode.Text;
        }
        #endregion
    }
}
