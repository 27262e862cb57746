/*
 * Shows the article-number item as text and grades it as an unexpected error, unexpected or
 * expected.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class ArtNumDataPoint : EditorDataPoint {
        public ArtNumDataPoint(ILabelEditor editor_) : base(EDataItem.MIU_WHEE_CI_ART_NO, editor_) {

        }

        protected override void OnRefreshData() {
            Value = String.Empty;

            base.OnRefreshData();

            if (UdfObject != null) {
                Value = UdfObject.ToString();
            }

            // The order of these checks matters. A present but invalid item is reported as an
            // error before the undefined case or the blank-text case is considered. Only a valid,
            // defined item with non-blank text counts as expected.
            if(UdfObject != null && !UdfObject.Valid) {
                Status = EditorStateValues.UnexpectedError;
            }
            else if(UdfObject == null || UdfObject.Undefined)
            {
                Status = EditorStateValues.Unexpected;
            }
            else if(string.IsNullOrWhiteSpace(Value))
            {
                Status = EditorStateValues.Unexpected;
            }
            else
            {
                Status = EditorStateValues.Expected;
            }
        }
    }
}
