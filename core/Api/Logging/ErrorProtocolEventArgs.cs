/*
 * Carries an exception together with the reflected method where it arose, and derives component,
 * module and method names from that method each time they are read. Each name falls back to "<not
 * available>" when no method was given.
 */
using System;
using System.Reflection;
    
namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    public class ErrorProtocolEventArgs : System.EventArgs
    {
        private readonly MethodBase _method;
        private readonly Exception _error;

        public Exception Error
        {
            get { return _error; }
        }

        public string ComponentName
        {
            get
            {
                string componentName = "<not available>";

                if (_method != null)
                {
                    componentName = _method.Module.Name;
                    // Replace is case-sensitive, so "Core.DLL" becomes "Core" but "Core.dll" stays
                    // as it is.
                    componentName = componentName.Replace(".DLL", String.Empty).Replace(".EXE", String.Empty);
                }

                return componentName;
            }
        }

        public string ModuleName
        {
            get
            {
                string moduleName = "<not available>";

                if (_method != null && _method.ReflectedType != null)
                {
                    // Gives the simple name of the type the method was obtained through, with no
                    // namespace.
                    moduleName = _method.ReflectedType.Name;
                }

                return moduleName;
            }
        }

        public string MethodName
        {
            get
            {
                string methodName = "<not available>";

                if (_method != null)
                {
                    methodName = _method.Name;
                }

                return methodName;
            }
        }

        public ErrorProtocolEventArgs(MethodBase methodBase_, Exception exception_)
        {
            _method = methodBase_;
            _error = exception_;
        }
    }
}
