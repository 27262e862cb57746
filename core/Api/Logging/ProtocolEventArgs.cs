/*
 * Carries a protocol message plus caller details, taken either from a MethodBase or from a plain
 * string. The name properties prefer the MethodBase and fall back to the string when it has
 * non-whitespace text. Otherwise they return "<not available>".
 */
using System;
using System.Reflection;

namespace Taldetec.Api.Logging
{
    public class ProtocolEventArgs : EventArgs
    {
        private readonly MethodBase _methodBase;
        private readonly string _methodString;
        private readonly string _message;

        public string Message 
        { 
            get
            {
                // A non-blank method string is appended after a comma, so message Failed with
                // method string Load.Run reads "Failed, Load.Run".
                if (!String.IsNullOrWhiteSpace(_methodString))
                {
                   return (_message + ", " + _methodString);
                }
                else
                    return (_message);
            } 
        }

        public string ComponentName
        {
            get
            {
                string name = "<not available>";

                if (_methodBase != null)
                {
                    name = _methodBase.Module.Name;
                    // Drops the text from the last dot on, turning a module file name such as
                    // Core.Api.dll into Core.Api.
                    name = name.Substring(0, name.LastIndexOf(".", StringComparison.Ordinal));

                    if (name.Length <= 30)
                    {
// ReSharper disable once PossiblyMistakenUseOfParamsMethod
                        name += String.Join("", new string[30 - name.Length]);
                    }
                }
                else if (!String.IsNullOrWhiteSpace(_methodString))
                {
                    name = _methodString;
                }

                return name;
            }
        }

        public string ModuleName
        {
            get
            {
                string name = "<not available>";

                if (_methodBase != null)
                {
                    // When ReflectedType is null the result stays "<not available>". The method
                    // string is not consulted, because a MethodBase was given.
                    if (_methodBase.ReflectedType != null)
                        name = _methodBase.ReflectedType.Name;
                }
                else if (!String.IsNullOrWhiteSpace(_methodString))
                {
                    name = _methodString;
                }

                return name;
            }
        }

        public string MethodName
        {
            get
            {
                string name = "<not available>";

                if (_methodBase != null)
                {
                    name = _methodBase.Name;

                    if (name.Length <= 30)
                    {
                        name += String.Join("", new string[30 - name.Length]);
                    }
                }
                else if (!String.IsNullOrWhiteSpace(_methodString))
                {
                    name = _methodString;
                }

                return name;
            }
        }

        /// <summary>
        /// Without a MethodBase, the string serves both as the message suffix and as the value of
        /// every name property.
        /// </summary>
        public ProtocolEventArgs(string methodString_, string message_)
        {
            _methodString = methodString_;
            _message      = message_;
        }

        /// <summary>
        /// When methodBase_ is non-null, addS_ only shows up in Message, since the name properties
        /// read the MethodBase.
        /// </summary>
        public ProtocolEventArgs(MethodBase methodBase_, string message_, string addS_ = "")
        {
            _methodBase   = methodBase_;
            _methodString = addS_;
            _message      = message_;
        }
    }
}
