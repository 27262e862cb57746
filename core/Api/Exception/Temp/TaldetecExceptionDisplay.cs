/*
 * Builds display strings for exceptions. A TaldetecException becomes text by looking its ErrorId
 * up in a fixed table of format strings, filling them with ErrorParams, and appending the text of
 * its OriginalException on the next line. Any other exception gets a text chosen by its type name.
 * The Message overloads dispatch by runtime type, and GetShowText adds a title carrying the id,
 * for a message box.
 */
using System;
using Taldetec.Api.Exceptions;

namespace Taldetec.Api.Exception.Temp
{
    /// <summary>
    /// Builds display text for TaldetecException from the fixed English texts below; there is no
    /// translation step.
    /// </summary>
    public static class TaldetecExceptionDisplay
    {

        /// <summary>
        /// Ids without a case, such as 0 or 17, give "Not implemented.". Case order does not
        /// matter, so 5 and 6, or 15 and 16, can appear in either order.
        /// </summary>
        private static string TranslateId(int id_)
        {
            string retVal;

            switch (id_)
            {

                case 1: // base exception type
                    retVal = "Unknown exception ";
                    break;


                case 2:// DLL not found
                    retVal = "DLL not found.";
                    break;

                case 3:
                    retVal = "Error during loading of the device: '{0}'.";
                    break;

                case 4:
                    retVal = "Not all components could be loaded.";
                    break;

                case 6: // kleiner Null übergeben
                    retVal = "The BCD-coded figure contains too few characters. At least 1 character must be present.";
                    break;

                case 5:
                    retVal = "The BCD-coded figure contains too many characters. A maximum of 12 characters are permitted.";
                    break;

                case 7:
                    retVal = "The stream must support the search function";
                    break;


                case 8:  // x kleiner 0
                    retVal = "10^x: Exponent must be > 0";
                    break;

                case 9:  // x <0 und >9
                    retVal = "10^x: Exponent must be between 0..9";
                    break;


                case 10:
                    retVal = "Wrong licence. The application is being started in demo mode.";
                    break;


                case 11:
                    retVal = "Wrong device name or device password. Please repeat your login.";
                    break;

                case 12:
                    retVal = "Error loading device settings.";
                    break;

                case 13:
                    retVal = "No Bluetooth connection can be made.";
                    break;

                case 14:
                    retVal = "No connection to the Bluetooth device {0} can be made.";
                    break;

                case 16:
                    retVal = "Faulty memory length {0}. Expected length{1}.";
                    break;

                case 15:
                    retVal = "The communication channel is already in use. Close the current connection or select another.";
                    break;

                case 100:
                    // With the parameters "Speed", 3 and 5, this gives "Speed has the value 3 and
                    // is less than the minimum allowable value 5.".
                    retVal = "{0} has the value {1} and is less than the minimum allowable value {2}.";
                    break;

                case 101:
                    retVal = "{0} has value {1} bigger as maximum {2}";
                    break;


                case 102:
                    retVal = "Value {0} is compulsory";
                    break;

                case 103:
                    // Uses tokens {0} to {3} out of order, so it needs at least four parameters;
                    // with fewer, string.Format in Message throws FormatException.
                    retVal = "{0} only has {2} symbols ({1}) but needs at least {3}";
                    break;

                case 104:
                    retVal = "You must set the communication settings before reading a device.";
                    break;

                default:
                    retVal = "Not implemented.";
                    break;
            }

            return retVal;
        }


        /// <summary>
        /// Picks a text by the exception's simple type name, not by its type, so a subclass such as
        /// ArgumentNullException falls to the default branch.
        /// </summary>
        private static string ConvertStandartException(System.Exception ex_)
        {
            var retVal = "";

            if (ex_ is TaldetecException)
            {
                // Because of its recusive nature - not possible
            }
            else
            {

                System.Type type = ex_.GetType();

                switch (type.Name)
                {
                    case "NullReferenceException":
                        var msgNull = ex_.Message;
                        retVal = string.Format("Null Reference Exception for {0}", msgNull);

                        break;
                    case "SerializationException":
                        var msgSer = ex_.Message;
                        retVal = string.Format("Error by serialization. Original message - {0}", msgSer);
                        break;
                    // A type with this name yields an empty string.
                    case "TaldetecApplicationException":
                        break;

                    default:
                        retVal = ex_.Message;

                        // Appends only the values of Data, each on its own line, and drops the
                        // keys: message "Boom" with one entry valued "v1" gives "Boom\nv1".
                        foreach (System.Collections.DictionaryEntry item in ex_.Data)
                        {
                            retVal += "\n";
                            retVal += item.Value.ToString();
                        }
                        break;
                }
            }

            return retVal;
        }

        public static string Message(System.Exception ex_)
        {
            string msg = "";

            // null gives ""; this test sends TaldetecException to the typed overload, so
            // ConvertStandartException only receives other types.
            if (ex_ is TaldetecException)
            {
                // The cast gives the argument the static type TaldetecException, so the typed
                // overload runs instead of this one calling itself.
                msg = Message(ex_ as TaldetecException);
            }
            else if (ex_ != null)
            {
                msg = ConvertStandartException(ex_);
            }

            

           return msg;
        }

        /// <summary>
        /// ex_ must not be null, since ErrorParams is read without a check; GetShowText tests for
        /// null before calling.
        /// </summary>
        public static string Message(TaldetecException ex_)
        {
            string msg;

            // When no parameters were passed, the params array is empty rather than null, and both
            // cases skip formatting.
            if (ex_.ErrorParams != null && ex_.ErrorParams.Length > 0)
            {
                msg = string.Format(TranslateId(ex_.ErrorId), ex_.ErrorParams);
            }
            else
            {
                // Tokens are left as they are, so id 3 without parameters gives "Error during
                // loading of the device: '{0}'.".
                msg = TranslateId(ex_.ErrorId);
            }

            // Inner exceptions are appended on new lines recursively, a nested TaldetecException
            // again through this method.
            if (ex_.OriginalException != null)
            {
                msg += "\n";
                // The OriginalException goes back through Message(Exception), so each exception in
                // the chain adds at least one line.
                msg += Message(ex_.OriginalException);
            }

            return msg;
        }


        public static string GetShowText(TaldetecException ex_, ref string title_)
        {
            string retVal = string.Empty;
            if (ex_ != null)
            {
                retVal = Message(ex_);
                // For null, title_ keeps its value and the result is empty; otherwise the title
                // for id 12 reads "Problem - ID 12".
                title_ = string.Format("Problem - ID {0}", ex_.ErrorId);
            }

            return retVal;
        }
    }
}
