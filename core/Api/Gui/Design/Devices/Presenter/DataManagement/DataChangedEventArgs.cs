/*
 * Event data holding one flag, TestHasData, copied from the constructor argument and read-only
 * afterwards.
 */
using System;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement {
    public sealed class DataChangedEventArgs : EventArgs {

        public DataChangedEventArgs(bool viewHasData_) {
            TestHasData = viewHasData_;
        }

        public bool TestHasData { get; private set; }
    }
}
