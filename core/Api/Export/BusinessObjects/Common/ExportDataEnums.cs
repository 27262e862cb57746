namespace Taldetec.Api.Export.BusinessObjects.Common
{
    public class ExportDataEnums
    {
        /// <summary>
        /// The letter codes are kept exactly as they appear in the export; their order fixes the
        /// numeric values.
        /// </summary>
        public enum CommunicatorType
        {
            L = 0,
            N,
            W,
            X,
            Y,
            M,
            E,
            G,
            /// <summary>
            /// Header type of a REP file written without a communicator.
            /// </summary>
            None,
            /// <summary>
            /// Communicator type written in the XML 1.1 header.
            /// </summary>
            IAGateway
        }

        /// <summary>
        /// The numeric values follow the declaration order starting at 0, so inserting a member
        /// changes the numbers of those after it.
        /// </summary>
        public enum Medium
        {
            OtherMedium = 0,
            Oil,
            Electricity,
            Gas,
            Heat,
            Stream,
            WarmWater,
            Water,
            HeatCostAllocator
        }
    }
}
