/*
 * A plain exception type that only hands its message to System.Exception and adds no state of its
 * own.
 */
using System;

namespace Taldetec.Api.Exception
{
    public class DeveloperException : System.Exception
    {

        public DeveloperException(string message_) 
            : base(message_)
        {
        }
    }
}
