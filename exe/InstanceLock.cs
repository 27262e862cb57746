namespace Taldetec.Calratro {
    using System.IO;

    /// <summary>
    /// Single-instance check where named mutexes do not reach other processes (under Mono they
    /// are per process): the first copy holds a lock on a file in the temp folder for as long as
    /// it runs; a second copy cannot get the lock. The lock ends with the process.
    /// </summary>
    internal static class InstanceLock {
        #region fields

        private static FileStream _lockFile;

        #endregion fields

        #region methods (internal static)

        /// <summary>
        /// True when this process now holds the lock of the given name (or already held it).
        /// </summary>
        internal static bool TryAcquire(string name_) {
            if (_lockFile != null) {
                return true;
            }

            FileStream lockFile = null;
            try {
                string path = Path.Combine(Path.GetTempPath(), name_ + ".lock");
                lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                lockFile.Lock(0, 1);
                _lockFile = lockFile;
                return true;
            }
            catch (IOException) {
                if (lockFile != null) {
                    lockFile.Dispose();
                }
                return false;
            }
        }

        #endregion methods (internal static)
    }
}
