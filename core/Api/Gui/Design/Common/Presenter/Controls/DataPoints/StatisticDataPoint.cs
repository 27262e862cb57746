/*
 * Shows a statistical value whose editor title is a localized template filled with either the
 * item's value text or an invalid-date placeholder. Refresh uses the value text when the item is
 * valid. When it is invalid, refresh uses the placeholder and also clears the unit and flags an
 * error. ValidationFailed and UpdateTitle reset the title to the placeholder form, with unexpected
 * and unknown status respectively.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.Gui.Localization;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints {
    public sealed class StatisticDataPoint : CommonDataPoint, IStatisticDataPoint {
        private readonly ISummaryEditorPageStatisticalValuesProviderNode _mlaNode = new SummaryEditorPageStatisticalValuesProviderNode();

        private string _sInvalidDate = string.Empty;

        public StatisticDataPoint(EDataItem dataItemId_, ILabelEditor editor_) : base(dataItemId_, editor_) {
            InitInstance();
        }

        public StatisticDataPoint(EDataItem containerId_, EDataItem dataItemId_, ILabelEditor editor_) : base(containerId_, dataItemId_, editor_) {
            InitInstance();
        }

        private void InitInstance() {
            // The placeholder is fetched once per instance and reused for every fallback title.
            _sInvalidDate = TaldetecDateTimeFormatHelper.GetInvalidDateAsShortString();
        }

        public void ValidationFailed() {
            Value = string.Empty;
            Unit = string.Empty;
            Status = EditorStateValues.Unexpected;

            string sTitle = _mlaNode.StatisticValueMonth.Text;
            string sTitleEx = string.Format(sTitle, _sInvalidDate);
            Editor.Title.Text = sTitleEx;
        }

        protected override void OnRefreshData() {
            base.OnRefreshData();

            // With no item, neither the title nor the status is touched here.
            if(UdfObject != null) {
                string sTitle = _mlaNode.StatisticValueMonth.Text;
                string sTitleEx = string.Format(sTitle, _sInvalidDate);

                if(!UdfObject.Valid) {
                    Unit = string.Empty;
                    Status = EditorStateValues.UnexpectedError;
                }
                else {
                    string sValue = GetUdfValueAsString(UdfObject);
                    sTitleEx = string.Format(sTitle, sValue);
                }
                // For a valid item the value text appears only in the title. Value itself stays as
                // the base refresh set it.
                Editor.Title.Text = sTitleEx;
            }
        }

        public override void UpdateTitle() {
            Status = EditorStateValues.Unknown;
            string sTitle = _mlaNode.StatisticValueMonth.Text;
            string sTitleEx = string.Format(sTitle, _sInvalidDate);
            Editor.Title.Text = sTitleEx;
        }
    }
}
