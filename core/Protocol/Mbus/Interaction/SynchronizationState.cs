namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// Synchronization state.
    /// </summary>
    public class SynchronizationState : State
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizationState"/> class.
        /// </summary>
        public SynchronizationState() : base(EState.SYNCHRONIZATION_STATE)
        {            
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {            
            // The "Sync" prefix keeps synchronization states apart from others in traces.
            string r = "Sync " + base.ToString();

            return r;
        }
    }
}
