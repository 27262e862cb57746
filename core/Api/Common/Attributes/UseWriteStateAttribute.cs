/*
 * Records a write state and tooltip text for a class or property. Clear resets them to None and an
 * empty string, and ToString renders the state followed by the tooltip in parentheses.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class UseWriteStateAttribute : Attribute
    {
        /// <summary>
        /// Each alias below shares the value of one of the five base states, so values compare
        /// equal across the naming schemes. Formatting a value that has several names can return
        /// any of them, and this also affects ToString.
        /// </summary>
        public enum EWriteState
        {
            None,
            WasNoChanges,
            WasChanges,
            WasOkWritten,
            WasNotOkWritten,

            // names the property grid uses for the same states
            Undefined = None,
            NoChanges = WasNoChanges,
            Modified = WasChanges,
            WriteOk = WasOkWritten,
            WriteFailed = WasNotOkWritten,

            // names the verification of the device plugin base (029) uses
            Read = WasNoChanges,
            Changed_Wanted_error = WasChanges,
            Successful = WasOkWritten,
            Error = WasNotOkWritten,
            Written_not_validated = WasNotOkWritten,
        }

        public UseWriteStateAttribute.EWriteState WriteState { get; set; }
        public string Tooltip { get; set; }

        #region BEHAVIOUR

        public UseWriteStateAttribute(UseWriteStateAttribute.EWriteState writeState_, string toolTip_)
        {
            WriteState = writeState_;
            Tooltip = toolTip_;
        }

        public void Clear()
        {
            WriteState = EWriteState.None;
            Tooltip = string.Empty;
        }


        public override string ToString()
        {
            string res = string.Format("{0}, ({1})", WriteState, Tooltip);
            return res;
        }
        #endregion
    }
}
