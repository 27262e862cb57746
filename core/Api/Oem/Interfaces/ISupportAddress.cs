/*
 * Four support contact entries: address, phone and fax, mail, and internet.
 */
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Oem.Interfaces
{
  public interface ISupportAddress
  {
    ISupportEntry CompanyAddress { get; }
    ISupportEntry CompanyPhoneFax { get; }
    ISupportEntry CompanyMail { get; }
    ISupportEntry CompanyInternet { get; }
  }
}
