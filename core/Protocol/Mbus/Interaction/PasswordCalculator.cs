using Taldetec.Api.Data;

namespace Taldetec.Protocol.Mbus.Interaction
{
    /// <summary>
    /// This class encapsulates the password calculating rules
    /// </summary>
    public class PasswordCalculator
    {
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the user password
        /// </summary>
        /// <value>
        /// The user password
        /// </value>
        public string UserPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordCalculator"/> class.
        /// </summary>
        public PasswordCalculator()
        {
            // Both start empty rather than null, so calling the calculators on a fresh instance
            // passes an empty string on to Convertor.
            UserName = string.Empty;
            UserPassword = string.Empty;
        }
        /// <summary>
        /// Calculates the device user name.
        /// </summary>
        /// <returns></returns>
        public int CalculateDeviceUserName()
        {
            // The code from Convertor.EncodeUser is an unsigned 16-bit value widened to int, so
            // the result always lies in 0 to 65535.
            int res = CalculateDeviceUserName(UserName);

            return res;
        }
        /// <summary>
        /// Calculates the device user name.
        /// </summary>
        /// <param name="userName_">The user name_.</param>
        /// <returns></returns>
        private int CalculateDeviceUserName(string userName_)
        {
            ushort res = Convertor.EncodeUser(userName_);

            return res;
        }
        /// <summary>
        /// Calculates the device password.
        /// </summary>
        /// <param name="serialNumber_">The serial number_.</param>
        /// <param name="accessNumber_">The access number_.</param>
        /// <returns></returns>
        public int CalculateDevicePassword(int serialNumber_, int accessNumber_)
        {
            int res = 0;
            // A negative serial or access number skips the calculation and returns 0, so callers
            // cannot tell rejected input from a computed 0.
            if (accessNumber_ >= 0 && serialNumber_ >= 0)
            {
                // Only the low byte of the access number is used; for example 0x1234 and 0x34 give
                // the same password.
                res = Convertor.GetDevicePassword2(UserPassword, (byte)(accessNumber_ & 0xFF), serialNumber_);
            }

            return res;
        }
    }
}
