/*
 * Base for navigation buttons that carry a help-file jump address and an editor page reference.
 * Only subclasses can construct it. Construction records the jump address, hooks TextChanged so
 * the minimum size grows with the caption, and creates one design object that every instance
 * shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems {
    public class SimpleNavigationButton : NavigationButtonBase, ISimpleNavigationButton {

        protected SimpleNavigationButton(IOemDesign oemDesign_, int helpJumpAddress_)
          : base(oemDesign_) {

            HelpFileJumpAddress = helpJumpAddress_;
            InitInstance();
        }

        private void InitInstance() {
            TextChanged += OnNavigationButtonTextChanged;

            // _activeDesign is static, so only the first button built creates it, using that
            // button's Design.Font; later buttons reuse the same object whatever their own font
            // is.
            if (_activeDesign == null) {
                _activeDesign = new OemDesign(OemSettings.TextColorForeHeader, OemSettings.TextColorHeader
                                    , Design.Font, Design.Font.Style);
            }
        }

        public EditorPageBase Editor { get; set; }
        public IOemDesign ActiveDesign {
            get { return _activeDesign; }
        }
        public int HelpFileJumpAddress { get; private set; }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_) {
            // Hook...
        }


        private void OnNavigationButtonTextChanged(object sender_, EventArgs evArgs_) {
            var measuredFont = new Font(Font.FontFamily
                                        , Font.Size
                                        , Font.Style
                                        );
            // The text is measured with one extra W as spare width, and then the padding is added.
            // For example, an 80x15 measurement with 4-pixel padding on each side gives a minimum
            // size of 88x23.
            var minimumSize = TextRenderer.MeasureText(Text + "W", measuredFont);
            minimumSize = Size.Add(minimumSize, Padding.Size);

            MinimumSize = minimumSize;
        }

        private static OemDesign _activeDesign;
    }
}
