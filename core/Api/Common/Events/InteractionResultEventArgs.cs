/*
 * Event data for showing a message with a status level and an optional title. An empty or missing
 * title is stored as null, so handlers need only test TitleText for null.
 */
namespace Taldetec.Api.Common.Events
{
    using Enums;
    using System;

    public class InteractionResultEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public StatusLevel Level { get; private set; }

        public string TitleText { get; private set; }

        #region BEHAVIOUR

        public InteractionResultEventArgs(string msg_, StatusLevel level_, string titleText_ = null)
        {
            Message = msg_;
            Level = level_;
            TitleText = null;
            if (!string.IsNullOrEmpty(titleText_))
            {
                TitleText = titleText_;
            }
        }
        #endregion //BEHAVIOUR
    }
}
