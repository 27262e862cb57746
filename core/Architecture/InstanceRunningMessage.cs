using Taldetec.Api.Oem;
using Taldetec.Api;



namespace Taldetec.Architecture
{
    #region Class InstanceRunningMessage
    /// <summary>
    /// Provides messages describing whether the application is running
    /// </summary>
    public abstract class InstanceRunningMessage
    {
        #region Properties
        #region Property Text

        /// <summary>
        /// Gets the text information
        /// </summary>
        public static string Text
        {
            get
            {
                string textOut = ApplicationStrings.ml_string(5006, "The application cannot be launched several times.{99}Please use already launched {0}.");
                // Only {0} is given an argument; ml_string has already turned the {99} into a
                // line break.
                return string.Format(textOut, OemSettings.ProductNameShort);
            }
        } 

        #endregion
        #endregion
    }
    #endregion
}
