/*
 * Displays a date-of-last-month-end label: the title formats TranslatedText with a date or an
 * invalid-date placeholder, and the value shows last month's consumption. Refresh chooses among
 * three cases. A missing UDF object only rewrites the title. An invalid one clears value and unit
 * and sets Comm_Error. A valid one reads the consumption object on the same channel.
 */
#region Usings
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
#endregion

namespace Taldetec.Presentation.Devices.Pattern.DataPoints
{
    internal abstract class DateOfLastMonthEndDataPoint : UdfEditorDataPoint
    {
        /// <summary>
        /// Placeholder from the date helper, built once in the constructor and used whenever no
        /// real date can be shown.
        /// </summary>
        private String _sInvalidDate;

        internal DateOfLastMonthEndDataPoint(EDataItem dataItemId_, IBaseLabelEditor editor_)
            : base(dataItemId_, editor_)
        {
            _sInvalidDate = TaldetecDateTimeFormatHelper.GetInvalidDateAsShortString();
        }

        protected override void Refresh()
        {
            base.Refresh();

            if (this.UdfObject != null)
            {
                if (!this.UdfObject.Valid)
                {
                    SetInvalidValueOnDateOfLastMonthEnd();
                }
                else
                {
                    // The consumption object for the same UdfChannel; its validity decides between
                    // showing a value and the error state.
                    DataItemValueBase lastMonthConsumption_ = GetUdfObject(EDataItem.NONE, EDataItem.UDF_LAST_MONTH_CONSUMPTION, UdfChannel);

                    if (lastMonthConsumption_ != null && lastMonthConsumption_.Valid)
                    {
                        SetValidValueOnLastMonthConsumption(lastMonthConsumption_);
                    }
                    else
                    {
                        SetInvalidValueOnLastMonthConsumption();
                    }
                }
            }
            else //UDF object null
            {
                if( Editor.Title.Text != null ) //Hack: Because default is null.  Should never happen
                {
                    String newTitle = String.Format(TranslatedText, _sInvalidDate);
                    // Assigned only when the formatted text differs, so an unchanged title is not
                    // rewritten.
                    if (Editor.Title.Text != newTitle)
                    {
                        Editor.Title.Text = newTitle;
                    }
                }
            }
        }

        protected override void RefreshTitle()
        {
            // Always marks the editor NoValue and shows the invalid-date placeholder in the title.
            Status = Taldetec.Presentation.Controls.Editors.EditorState.NoValue;
            String title = String.Format(TranslatedText, _sInvalidDate);
            this.Editor.Title.Text = title;
        }

        private void SetInvalidValueOnDateOfLastMonthEnd()
        {
            Value    = String.Empty;
            this.Unit= String.Empty;
            Status   = Taldetec.Presentation.Controls.Editors.EditorState.Comm_Error;

            String title = String.Format(TranslatedText, _sInvalidDate);
            this.Editor.Title.Text = title;
        }

        private void SetValidValueOnLastMonthConsumption(DataItemValueBase lastMonthConsumption_)
        {
            // The title is formatted with Value as it stands before the next lines replace it with
            // the consumption value and unit.
            String title = String.Format(TranslatedText, Value);
            this.Editor.Title.Text = title;
            Value = GetUdfValue(lastMonthConsumption_);
            this.Unit = GetUdfUnit(lastMonthConsumption_);
        }

        private void SetInvalidValueOnLastMonthConsumption()
        {
            String title = String.Format(TranslatedText, _sInvalidDate);
            this.Editor.Title.Text = title;
            // After setting both titles, this runs the same clearing as an invalid UDF object, so
            // the status ends as Comm_Error.
            Title = title;

            SetInvalidValueOnDateOfLastMonthEnd();
        }
    }
}
