/*
 * Displays a UDF value as text using a format specifier given at construction. If the specifier is
 * rejected, it falls back to the base class's plain text for the value. Value is only written when
 * a valid UDF object is present; otherwise the last shown text stays.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using System;

namespace Taldetec.Presentation.Devices.Pattern.DataPoints
{
    /// <summary>
    ///  Base class for Heat device data point normal numeric value
    /// </summary>
    internal abstract class NumericDataPoint 
        : UdfEditorDataPoint
    {
        #region constants

        private readonly string _formatString;

        #endregion // constants

        #region constructor
        internal NumericDataPoint(EDataItem dataItemId_, IBaseLabelEditor editor_, string formatText_)
            : base(dataItemId_, editor_)
        {
            // A null format is stored as an empty string, so the concatenation in Refresh never
            // inserts null.
            if (formatText_ == null)
            {
                formatText_ = string.Empty;
            }
            _formatString = formatText_;
        }

        #endregion // constructor

        #region protected methods

        protected override void Refresh()
        {
            base.Refresh();
            if (UdfObject != null)
            {
                if (UdfObject.Valid)
                {
                    try
                    {
                        // The specifier is placed inside a composite format item, so "F2" becomes
                        // "{0:F2}" and a value of 3.14159 renders as "3.14". A specifier
                        // containing a brace or unsuited to the value's type raises
                        // FormatException.
                        this.Value = string.Format(@"{0:" + _formatString + "}", UdfObject.Value);
                    }
                    catch (FormatException)
                    {
                        this.Value = GetUdfValue(UdfObject);
                    }
                }
            }
        }

        #endregion // protected methods

    }
}
