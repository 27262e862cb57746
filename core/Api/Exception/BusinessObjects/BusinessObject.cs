/*
 * Gives derived classes one static helper that passes a string and its length bounds, under the
 * name "<None>", to TypeChecker.TextLength.
 */
namespace Taldetec.Api.Exception.BusinessObjects
{
    public abstract class BusinessObject
    {
        protected static void CheckStringResponseLength(string value_, int maxLength_, int minLength_)
        {
            TypeChecker.TextLength("<None>", value_, minLength_, maxLength_);
        }
    }
}
