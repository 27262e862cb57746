/*
 * Pairs a protocol event with display text and sender information. Info reads the event's message
 * on each access, so it needs a non-null Entry.
 */
using System;

namespace Taldetec.Api.Logging
{
    public class ProtocolItem
    {
        public ProtocolItem(string text_, string senderInfo_, Protocol.EventArgs evArgs_)
        {
            Text       = text_;
            SenderInfo = senderInfo_;
            Entry      = evArgs_;
        }

        public string Text           { get; private set; }
        public string Info           { get { return (Entry.Message); } }
        public string SenderInfo     { get; private set; }
        public Protocol.EventArgs Entry  { get; private set; }
    }
}
