/*
 * Progress bar that sizes itself automatically and, once it has a parent, advances by one on each
 * step.
 */
using System;
using Taldetec.Api.Gui.Design.Base.View.Controls.ProgressBarBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ProgressBarItems {
    public sealed class SimpleProgressBar : ProgressBarBase {
        public SimpleProgressBar(IOemDesign oemDesign)
          : base(oemDesign) {

            InitInstance();
        }

        private void InitInstance() {
            AutoSize = true;
        }

        protected override void PostInitialize(object sender_, EventArgs evArgs_) {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null) {
                // ProgressBar defaults Step to 10, so here PerformStep moves by a single unit
                // instead.
                Step = 1;
            }
        }
    }
}
