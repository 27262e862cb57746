namespace Taldetec.Data.Editors.DisplayLoop
{
    /// <summary>
    /// The display loop of a device is one timeout byte per display (item n at byte n-1, items 1
    /// to 8 selectable); a display with timeout 0 is left out of the loop.
    /// </summary>
    internal static class DisplayLoopMapping
    {
        #region fields

        /// <summary>
        /// The devices' default timeouts, used when a display is switched on again.
        /// </summary>
        private static readonly byte[] DefaultTimeouts = { 4, 4, 10, 0, 1, 1, 10, 10, 4, 4, 0 };

        private const byte DefaultTimeout = 4;
        private const int ItemCount = 8;

        #endregion

        #region methods

        public static bool TestIfSet(byte[] byteArray_, int item_)
        {
            int index = item_ - 1;
            return byteArray_ != null && index >= 0 && index < byteArray_.Length && byteArray_[index] != 0;
        }

        public static void SetItemOnOff(byte[] byteArray_, int item_, bool on_)
        {
            int index = item_ - 1;
            if (byteArray_ == null || index < 0 || index >= byteArray_.Length)
                return;

            byteArray_[index] = (byte)(on_ ? 1 : 0);
        }

        /// <summary>
        /// Applies the on/off mask of items 1 to 8 to the current timeouts: a display switched off
        /// gets 0, one switched on keeps its timeout, or the default if it had none. The bytes
        /// after item 8 stay as they are.
        /// </summary>
        public static byte[] CreateNewArrayWithTimeOuts(byte[] currentDisplayLoop_, byte[] displayLoopMask_)
        {
            int length = DefaultTimeouts.Length;
            if (currentDisplayLoop_ != null && currentDisplayLoop_.Length > length)
                length = currentDisplayLoop_.Length;

            byte[] newDisplayLoop = new byte[length];
            for (int i = 0; i < length; i++)
            {
                if (currentDisplayLoop_ != null && i < currentDisplayLoop_.Length)
                    newDisplayLoop[i] = currentDisplayLoop_[i];
                else if (i < DefaultTimeouts.Length)
                    newDisplayLoop[i] = DefaultTimeouts[i];
            }

            for (int item = 1; item <= ItemCount; item++)
            {
                int index = item - 1;
                if (!TestIfSet(displayLoopMask_, item))
                {
                    newDisplayLoop[index] = 0;
                }
                else if (newDisplayLoop[index] == 0)
                {
                    byte timeout = index < DefaultTimeouts.Length ? DefaultTimeouts[index] : (byte)0;
                    newDisplayLoop[index] = timeout != 0 ? timeout : DefaultTimeout;
                }
            }

            return newDisplayLoop;
        }

        #endregion
    }
}
