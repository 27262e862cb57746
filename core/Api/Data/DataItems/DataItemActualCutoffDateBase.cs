/*
 * Provides the "Next due date" date item that device-specific subclasses build on. The constructor
 * downgrades the item to invalid when its date value is invalid and marks invalid items as
 * checked. Three cutoff-related flags start true, and only subclasses can change them through
 * protected setters. MonthlyWalkByModeState reports NotDefined unless a subclass overrides it.
 * DeviceDate fetches the device date from the owning collection on each read.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Data.DataItems
{
    public abstract class DataItemActualCutoffDateBase : DataItemDateTime
    {
        private bool _isCutoffDisablingAllowed;
        private bool _isCutoffVisible;
        private bool _isSkipFirstDueDayAllowed;

        /// <summary>
        /// Example: with value_ invalid and isValid_ true, Valid becomes false, isValid_ becomes
        /// false, and the next check then sets Checked.
        /// </summary>
        protected DataItemActualCutoffDateBase(DataItemCollection itemCollection_, EDataItem id_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            _isCutoffVisible = true;
            _isCutoffDisablingAllowed = true;
            _isSkipFirstDueDayAllowed = true;

            // An invalid date value makes the item invalid even when the caller passed isValid_
            // true.
            if (value_ != null && value_.Valid == false && base.Valid)
            {
                base.Valid = false;
                // The local parameter is cleared as well so that the following check sees the
                // downgrade and sets Checked.
                isValid_ = false;
            }

            // Invalid items are pre-checked, so they are marked to be written.
            if (!isValid_)
            {
                base.Checked = true;
            }
        }

        public override string TranslatedName
        {
            get { return ml.ml_string(491, "Next due date"); }
        }

        public override string Description
        {
            get { return ml.ml_string(492, "Specifies the date of the next due date on which the corresponding count is to be stored."); }
        }

        /// <summary>
        /// The getter is public so any caller can read it, but only subclasses can change it, and
        /// it stays true if they never do.
        /// </summary>
        public bool IsCutoffDisablingAllowed
        {
            get
            {
                return _isCutoffDisablingAllowed;
            }
            protected set
            {
                _isCutoffDisablingAllowed = value;
            }
        }

        public bool IsCutoffVisible
        {
            get
            {
                return _isCutoffVisible;
            }
            protected set
            {
                _isCutoffVisible = value;
            }
        }

        public bool IsSkipFirstDueDayAllowed
        {
            get
            {
                return _isSkipFirstDueDayAllowed;
            }
            protected set
            {
                _isSkipFirstDueDayAllowed = value;
            }
        }


        /// <summary>
        /// Subclasses override this getter to report a real state, and the base version always
        /// answers NotDefined.
        /// </summary>
        public virtual EState MonthlyWalkByModeState
        {
            get
            {
                return EState.NotDefined;
            }
        }


        /// <summary>
        /// Each alias shares the numeric value of one of the three base members, so comparisons
        /// treat them as equal. A switch cannot list two names with the same value as separate case
        /// labels, and ToString on such a value may print any of its names.
        /// </summary>
        public enum EState
        {
            NotDefined,
            Disabled,
            Enabled,

            // names the device families use for the same states
            None = NotDefined,
            Uninitialized = NotDefined,
            DisabledBySource = Enabled,
            DisabledByUser = Disabled,
            // names the water plugin (033) uses
            Blank = NotDefined,
            Visible = Enabled,
        }


        public DataItemDateTime DeviceDate
        {
            get
            {
                // Null when the item is not attached to a collection or the collection's device
                // date is not a DataItemDateTime.
                DataItemDateTime retVal = null;

                if (ItemCollection != null)
                {
                    retVal = ItemCollection.GetDeviceDate() as DataItemDateTime;
                }

                return retVal;
            }
        }
    }
}
