/*
 * Checks how ActionNotification routes an action's events: the owner given to the constructor
 * receives only the kinds of event its mask lets through, and it hears each event before the
 * notification's own subscribers do. Recorder stands in for the owner and writes every call into
 * one list. The local handlers write into that same list, so the list shows both what was heard
 * and in which order.
 */
namespace Taldetec.Tests.Api
{
    using System.Collections.Generic;
    using Taldetec.Api.Core;
    using Taldetec.Api.Data;
    using Taldetec.Api.Threading;
    using Xunit;

    /// <summary>
    /// ActionNotification passes the events of an action to its owner as far as the owner's mask
    /// allows, owner first, and always to its own subscribers.
    /// </summary>
    public class ActionNotificationTests
    {
        private enum ETestError
        {
            DeviceNotResponding = 1
        }

        /// <summary>
        /// Owner double: each callback appends one line, and Error also spells out the severity and
        /// the enum value, so a warning of DeviceNotResponding reads "owner warning
        /// DeviceNotResponding".
        /// </summary>
        private class Recorder : IActionNotification
        {
            public readonly List<string> Heard = new List<string>();

            public void Started(object sender_, ActionEventArgs evArgs_) { Heard.Add("owner started"); }
            public void Finished(object sender_, ExecCompletedEventArgs evArgs_) { Heard.Add("owner finished"); }
            public void DataReady(object sender_, DataReadyEventArgs evArgs_) { Heard.Add("owner data"); }
            public void Error(object sender_, ErrorEventArgs evArgs_) { Heard.Add("owner " + (evArgs_.ErrorLevel == ErrorEventArgs.ESeverity.Warning ? "warning " : "error ") + evArgs_.EnumData); }
        }

        [Fact]
        public void An_owner_without_data_events_hears_errors_first_but_no_data()
        {
            var owner = new Recorder();
            // With the OnSFE mask, the data event below reaches only the local handler, while the
            // warning reaches the owner first and the local error handler after it.
            var notification = new ActionNotification(owner, ActionNotification.OnSFE);
            notification.OnDataReady += (s_, e_) => owner.Heard.Add("local data");
            notification.OnError += (s_, e_) => owner.Heard.Add("local error");

            notification.DataReady(this, new StringDataReadyEventArgs("7"));
            notification.Error(this, new WarningEvent(ETestError.DeviceNotResponding));

            Assert.Equal(new[] { "local data", "owner warning DeviceNotResponding", "local error" }, owner.Heard);
        }
    }
}
