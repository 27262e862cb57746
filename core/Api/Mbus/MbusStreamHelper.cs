namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Provides diverse static functionality for M-Bus stream handling.
    /// </summary>
    public static class MbusStreamHelper
    {
        /// <summary>
        /// Calculates a checksum for given buffer.
        /// </summary>
        /// <param name="buffer">
        /// The buffer. 
        /// </param>
        /// <returns>
        /// Procured checksum.
        /// </returns>
        public static byte CalculateChecksum(byte[] buffer)
        {
            // Sums the whole buffer.
            return CalculateChecksum(buffer, 0);
        } // method

        /// <summary>
        /// Calculates a checksum for given buffer.
        /// </summary>
        /// <param name="buffer">
        /// The buffer. 
        /// </param>
        /// <param name="startPos">
        /// The start pos. 
        /// </param>
        /// <returns>
        /// Procured checksum.
        /// </returns>
        public static byte CalculateChecksum(byte[] buffer, int startPos)
        {
            byte checkSum = 0;

            if (startPos >= 0 && startPos < buffer.Length)
            {
                for (int i = startPos; i < buffer.Length; i++)
                {
                    checkSum += buffer[i];
                }
            } // IF

            return checkSum;

        } // method



    }
}
