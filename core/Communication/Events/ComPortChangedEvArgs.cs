/*
 * Carries an immutable snapshot of one port's state for ComPortChanged: its name, whether it is
 * the default, usable and present, and which session and link hold it. Guid.Empty in either id
 * means no reserving session or no open link. The values are fixed at construction because the
 * setters are private.
 */
namespace Taldetec.Communication.Events
{
    using System;

    public class ComPortChangedEvArgs : EventArgs
    {
        #region Section: Fields
        #endregion Section: Fields

        #region Section: Constructor
        /// <summary>
        /// new Guid() equals Guid.Empty, so callers that omit the ids report a free port without a
        /// link.
        /// </summary>
        public ComPortChangedEvArgs(string name_, bool isPortUsable_, bool isPortKnown_, bool isCurrentDefault_, Guid sessionId_ = new Guid(), Guid connectionId_ = new Guid())
        {
            Name = name_;
            IsPortUsable = isPortUsable_;
            IsPortKnown = isPortKnown_;
            IsCurrentDefault = isCurrentDefault_;
            ReservedBySession = sessionId_;
            ConnectionId = connectionId_;
        }
        #endregion Section: Constructor

        #region Section: Properties
        public string Name { get; private set; }
        public bool IsCurrentDefault { get; private set; }
        public bool IsPortUsable { get; private set; }
        public bool IsPortKnown { get; private set; }

        public Guid ReservedBySession { get; private set; }
        public Guid ConnectionId { get; private set; }
        #endregion Section: Properties

        #region Section: Map and convert functions

        /// <summary>
        /// Prints "-" for empty ids. IsCurrentDefault is not part of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Name: {0}, IsPortUsable: {1}, IsPortKnown: {2}, ReservedBySession: {3}, ConnectionId: {4}", Name, IsPortUsable, IsPortKnown,
                ReservedBySession == Guid.Empty ? "-" : ReservedBySession.ToString(),
                ConnectionId == Guid.Empty ? "-" : ConnectionId.ToString());
        }

        #endregion
    }
}
