/*
 * Turns a heat device's numeric error code into an error group number and hands it to subclasses,
 * which build two texts from it: the editor value and a status string. Refresh first runs the base
 * refresh, then works out the group from Native. When the UDF object is invalid, both texts are
 * cleared. When there is no UDF object, both texts keep their previous values.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.DataPoints
{
    /// <summary>
    ///  Base class for Heat device data point errors
    /// </summary>
    internal abstract class ErrorCodeDataPointHeat 
        : UdfEditorDataPoint, IErrorCodeDataPoint
    {
        #region constants
        /// <summary>
        /// Also serves as the group-0 result, meaning no recognised error bit is set.
        /// </summary>
        protected const int NoErrors = 0;
        private const int BitMaskErrorGroup1 = 0x7F0;
        private const int BitMaskErrorGroup6 = 0x01;
        private const int BitMaskErrorGroup7 = 0x02;
        private const int BitMaskErrorGroup8 = 0x04;
        private const int BitMaskErrorGroup9 = 0x08;

        #endregion // constants

        #region private methods

        /// <summary>
        /// Masks are tested in a fixed order, so the first match wins: for a code of 0x011, 0x7F0
        /// &amp; 0x011 = 0x010 is non-zero and the result is 1, even though bit 0x01 (group 6) is
        /// also set.
        /// </summary>
        private int GetErrorGroup()
        {
            int lNative = (int)this.Native;
            // Zero or negative codes skip every mask test and yield NoErrors. A positive code with
            // none of the masked bits set, such as 0x800, also falls through to NoErrors.
            if (lNative > NoErrors)
            {
                if ((BitMaskErrorGroup1 & lNative) > 0)
                {
                    return 1;
                }
                if ((BitMaskErrorGroup6 & lNative) > 0)
                {
                    return 6;
                }
                if ((BitMaskErrorGroup7 & lNative) > 0)
                {
                    return 7;
                }
                if ((BitMaskErrorGroup8 & lNative) > 0)
                {
                    return 8;
                }
                if ((BitMaskErrorGroup9 & lNative) > 0)
                {
                    return 9;
                }
            }
            return NoErrors;
        }

        #endregion // private methods

        #region public properties

        public string StatusValue
        {
            get;
            private set;
        }

        #endregion // public properties

        #region constructor
        internal ErrorCodeDataPointHeat(EDataItem dataItemId_, IBaseLabelEditor editor_)
            : base(dataItemId_, editor_)
        {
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
                    // The group is computed once and passed to both abstract generators, so the
                    // editor value and the status text always describe the same group.
                    int errorGroup = GetErrorGroup();
                    this.Value = GenerateEditorValueMessage(errorGroup);
                    StatusValue = GenerateStatusValueMessage(errorGroup);
                }
                else
                {
                    this.Value = string.Empty;
                    StatusValue = string.Empty;
                }
            }
        }

        protected abstract string GenerateEditorValueMessage(int errorGroup_);

        protected abstract string GenerateStatusValueMessage(int errorGroup_);

        #endregion // protected methods
    }
}
