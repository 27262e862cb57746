/*
 * Holds expected counts of ID, device and configuration data packages and checks received counts
 * against them. A negative count on either side turns off the check for that category.
 */
using Taldetec.Api.Commands.Interfaces;

namespace Taldetec.Api.Commands
{
    public class ExpectedPackages : IExpectedPackages
    {
        public int NumIdDataPackages { get; private set; }
        public int NumDevDataPackages { get; private set; }
        public int NumCfgDataPackages { get; private set; }

        /// <summary>
        /// All three expected counts default to -1, so IsExpected on a default instance always
        /// returns true.
        /// </summary>
        public ExpectedPackages() : this(-1, -1, -1){}
        public ExpectedPackages(int numIdDataPackages_, int numDevDataPackages_, int numCfgDataPackages_)
        {
            NumIdDataPackages = numIdDataPackages_;
            NumDevDataPackages = numDevDataPackages_;
            NumCfgDataPackages = numCfgDataPackages_;
        }

        /// <summary>
        /// Variables has to be >= 0, <0 == ignore.
        /// </summary>
        /// <param name="numIdDataPackages_"></param>
        /// <param name="numDevDataPackages_"></param>
        /// <param name="numCfgDataPackages_"></param>
        /// <returns></returns>
        public bool IsExpected(int numIdDataPackages_, int numDevDataPackages_, int numCfgDataPackages_)
        {
            // Example: expected (2, -1, 5) accepts given (2, 7, 5) because the device count is
            // ignored, but rejects (3, 7, 5) at this first check.
            if (numIdDataPackages_ >= 0 && NumIdDataPackages >= 0)
                if (NumIdDataPackages != numIdDataPackages_)
                    return false;

            if (numDevDataPackages_ >= 0 && NumDevDataPackages >= 0)
                if (NumDevDataPackages != numDevDataPackages_)
                    return false;

            if (numCfgDataPackages_ >= 0 && NumCfgDataPackages >= 0)
                if (NumCfgDataPackages != numCfgDataPackages_)
                    return false;

            return true;
        }
    }
}
