/*
 * Maps the generic field names that NameMapperBase asks for onto the item names used in the water
 * module's memory. Each override returns a fixed constant, so this class keeps no state of its own
 * beyond what the base keeps from the DeviceMemory passed to the constructor.
 */
namespace Taldetec.Plugins.Device.module.Memory
{
    using Taldetec.Plugins.Device.Memory;

    /// <summary>
    /// Module Water에서 NameMapper
    /// </summary>
    public class NameMapperModuleWater : NameMapperBase
    {
        protected override string NameActualCutoffDate
        {
            get
            {
                return "R_SOLLSTI1";
            }
        }

        protected override string NameLastCutoffDate
        {
            get
            {
                return "R_VSD";
            }
        }

        protected override string NameLastCutoffValue
        {
            get
            {
                return "R_VWERT1";
            }
        }

        /// <summary>
        /// This class only names where the user ID, password and AES key are stored; it reads no
        /// values itself.
        /// </summary>
        protected override string NameUserId
        {
            get
            {
                return "R_USER_ID2";
            }
        }

        protected override string NameUserPwd
        {
            get
            {
                return "R_USER_PASWORD2";
            }
        }

        protected override string NameAesKey
        {
            get
            {
                return "R_AES_KEY";
            }
        }

        protected override string NameMedium
        {
            get
            {
                return "R_MEDIUM";
            }
        }

        /// <summary>
        /// Installation date and installation time are stored under two separate items, and each is
        /// mapped here on its own.
        /// </summary>
        protected override string NameRfInstallationDate
        {
            get
            {
                return "R_wInstallationDate";
            }
        }

        protected override string NameRfInstallationTime
        {
            get
            {
                return "R_wInstallationTime";
            }
        }

        protected override string NameMaxOperatingHours
        {
            get
            {
                return "R_MAXBETR_STD";
            }
        }

        protected override string NameSynchronousTimer
        {
            get
            {
                return "R_FUNKTIMERSYNC";
            }
        }

        protected override string NameLastMonthEndDate
        {
            get
            {
                return "R_wDateOfLastMonthEnd";
            }
        }

        /// <summary>
        /// The memory is passed straight to NameMapperBase, and this subclass keeps no reference to
        /// it.
        /// </summary>
        public NameMapperModuleWater(DeviceMemory devMemory_)
            : base(devMemory_)
        { }
    }
}
