namespace Taldetec.Api.Oem
{
    /// <summary>
    /// Interface for OEM should be filled up with the ant's company's address
    /// </summary>
    public interface ISupportAddress
    {
        #region Properties
        /// <summary>
        /// Gets the company address.
        /// </summary>
        /// <value>
        /// The company address.
        /// </value>
        string CompanyAddress { get; }

        /// <summary>
        /// Gets the company phone fax.
        /// </summary>
        /// <value>
        /// The company phone fax.
        /// </value>
        string CompanyPhoneFax { get; }

        /// <summary>
        /// Gets the company mail.
        /// </summary>
        /// <value>
        /// The company mail.
        /// </value>
        string CompanyMail { get; }

        /// <summary>
        /// Gets the company internet.
        /// </summary>
        /// <value>
        /// The company internet.
        /// </value>
        string CompanyInternet { get; }
        #endregion
    }
}
