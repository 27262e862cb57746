/*
 * Shows a monthly statistic whose editor title is built from TranslatedText with a date inserted
 * in place of its first placeholder. With a valid UDF object, the date is taken from the end of
 * the UDF title, and the value and unit are copied over. With an invalid object, value and unit
 * are cleared, the status becomes Inactive and the invalid-date text is shown. With no object,
 * only the title is updated to the invalid-date text.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.Pattern.DataPoints
{
    using Controls = Taldetec.Presentation.Controls;
    internal abstract class StatisticMonthDataPoint : UdfEditorDataPoint
    {
        #region data

        /// <summary>
        /// Read once in the constructor and reused for every title built while no valid date is
        /// available.
        /// </summary>
        private string _sInvalidDate;

        #endregion // data

        #region constructor

        internal StatisticMonthDataPoint(EDataItem dataItemId, IBaseLabelEditor editor_)
            : base(dataItemId, editor_)
        {
            _sInvalidDate = TaldetecDateTimeFormatHelper.GetInvalidDateAsShortString();
        }

        #endregion //constructor

        #region protected methods

        protected override void Refresh()
        {
            base.Refresh();

            if (UdfObject != null)
            {
                if (!UdfObject.Valid)
                {
                    SetInvalidValueOnStatisticMonth();
                }
                else
                {
                    SetValidValueOnOnStatisticMonth();
                }
            }
            else
            {
                // The title is only written when it already has text and the new text differs,
                // which avoids redundant assignments on each refresh.
                if (Editor.Title.Text != null)
                {
                    string sTitle = string.Format(TranslatedText, _sInvalidDate);
                    if (Editor.Title.Text != sTitle)
                        Editor.Title.Text = sTitle;
                }
            }
        }

        protected override void RefreshTitle()
        {
            // Sets the Forbidden status, unlike the invalid-object path, which sets Inactive.
            Status = Controls.Editors.EditorState.Forbidden;
            string sTitle = string.Format(TranslatedText, _sInvalidDate);
            this.Editor.Title.Text = sTitle;
        }

        #endregion // protected methods

        #region private methods

        private void SetInvalidValueOnStatisticMonth()
        {
            this.Value = string.Empty;
            this.Unit = string.Empty;
            this.Status = Controls.Editors.EditorState.Inactive;

            string sTitle = string.Format(TranslatedText, _sInvalidDate);
            this.Editor.Title.Text = sTitle;
        }

        private void SetValidValueOnOnStatisticMonth()
        {
            string sDate = GetDateFromUdfTitle();
            string sUdfTitle = string.Format(TranslatedText, sDate);

            this.Title = sUdfTitle;
            this.Value = GetUdfValue(UdfObject);
            this.Unit = GetUdfUnit(UdfObject);
            this.Editor.Title.Text = sUdfTitle;
        }

        /// <summary>
        /// Keeps only the last 10 characters, so a 25-character title yields characters 16 to 25.
        /// Titles of 10 characters or fewer are returned whole.
        /// </summary>
        private string GetDateFromUdfTitle()
        {
            string sUdfTitle = GetUdfTitle(UdfObject);
            if (sUdfTitle.Length > 10)
            {
                sUdfTitle = sUdfTitle.Substring(sUdfTitle.Length - 10);
            }
            return sUdfTitle;
        }

        #endregion // private methods
    }
}
