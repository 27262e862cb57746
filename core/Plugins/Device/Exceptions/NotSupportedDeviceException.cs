/*
 * Defines the error raised when a device type cannot be handled. Every constructor chains to the
 * one taking a message, so each instance is created with Error severity, no text placeholders and
 * the PluginError category, and gets a default English message when none is given.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.MultiLang;

#endregion Using Directives

namespace Taldetec.Plugins.Device.Exceptions {
    using Exception = System.Exception;

    public class NotSupportedDeviceException : TaldetecBaseException {

        // ---------------------------------------------------------------------------

        public NotSupportedDeviceException()
            : this(null, null) {
        }
        public NotSupportedDeviceException(Exception innerExc_)
            : this(null, innerExc_) {
        }
        /// <summary>
        /// A null or empty message_ is replaced by the default text before the base class sees it.
        /// </summary>
        public NotSupportedDeviceException(string message_, Exception innerExc_=null)
            : base(
                  String.IsNullOrEmpty(message_) ? "The current device type is not supported!" : message_
                , innerExc_
                , ExceptionSeverity.Error
                , (IList<MessageTextPlaceholder>)null
                , (IList<EffectTextPlaceholder>)null
                )
        {
            InitInstance();
        }

        /// <summary>
        /// Runs after the base constructor has stored the plain message, and sets a multi-language
        /// text id with the longer English sentence as its fallback text.
        /// </summary>
        private void InitInstance() {
            this.MessageTextId = MultiLangBase<Taldetec.Api.ml>.ml_string(0x17, "The current device type is not supported! Please use a different device.");
            this.CategoryId = ExceptionCategory.PluginError;
        }

        // ---------------------------------------------------------------------------
    }
}
