/*
 * Groups up to four support entries for one contact. The internal setters mean only code in this
 * assembly fills them, as OemSettings.GetSupportedAddresses does for sub-keys 1 to 4; any sub-key
 * it skips stays null.
 */
namespace Taldetec.Api.Oem
{
    using Taldetec.Api.Oem.Interfaces;

    public sealed class SupportAddress : Interfaces.ISupportAddress
    {
        #region Public Properties

        #region ISupportAddress Members

        public ISupportEntry CompanyAddress
        {
            get;
            internal set;
        }

        public ISupportEntry CompanyPhoneFax
        {
            get;
            internal set;
        }

        public ISupportEntry CompanyMail
        {
            get;
            internal set;
        }

        public ISupportEntry CompanyInternet
        {
            get;
            internal set;
        }

        #endregion

        #endregion
    }
}
