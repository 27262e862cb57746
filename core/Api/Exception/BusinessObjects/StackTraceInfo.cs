/*
 * Holds one stack frame of a logged exception: its own id, the exception id, line number, file,
 * module and method name. The private setters clean up the input before storing it. A negative
 * line becomes 0, null text becomes empty, and a file name over 512 characters is shortened from
 * the left. Module and method names are passed to TypeChecker.TextLength with a range of 0 to 255.
 * Both constructors go through InitInstance, and the shorter one sets both ids to 0.
 */
using System;
using Taldetec.Api.Device.BusinessObjects;

// ReSharper disable once CheckNamespace
namespace Taldetec.Api.Exception.BusinessObjects
{
    public class StackTraceInfo : BusinessObject
    {
        private int _stiLinenumber = 0;
        private string _stiFilename = string.Empty;
        private string _stiModulname = string.Empty;
        private string _stiMethodname = string.Empty;

        public int StacktraceinfoId { get; set; } = 0;

        public int ExcId { get; set; } = 0;

        public int Linenumber
        {
            get {return _stiLinenumber;} 

            private set
            {
                if (value < 0)
                {
                    // Example: -5 is stored as 0.
                    value = 0;
                }

                _stiLinenumber = value;
            }
        }

        public string FileName
        {
            get {return _stiFilename;} 

            private set
            {
                if (null == value)
                {
                    value = string.Empty;
                }
                else
                {
                    // Only names longer than 512 characters are cut, so a name of exactly 512 is
                    // kept whole.
                    if (value.Length > 512)
                    {
                        // This keeps the last 509 characters behind "..", 511 in all. For a
                        // 600-character path, the characters from index 91 onward are kept.
                        value = string.Format("..{0}", value.Substring(value.Length - 509));
                    }
                }

                _stiFilename = value;
            }
        }

        public string Modulname
        {
            get { return _stiModulname; }

            private set
            {
                // Null is replaced first, so TextLength always receives a string.
                if (null == value) value = string.Empty;
                TypeChecker.TextLength("Modulename", value, 0, 255);

                _stiModulname = value;
            }
        }

        public string Methodname
        {
            get { return _stiMethodname; }

            private set
            {
                if (null == value) value = string.Empty;
                TypeChecker.TextLength("Methodname", value, 0, 255);

                _stiMethodname = value;
   
            }

        }

        public StackTraceInfo(int stacktraceInfoId_, int exceptionLogId_, int linenumber_, string fileName_, 
                              string modulname_, string methodname_)
        {
            // The argument order changes here: the constructor takes line, file, module, method,
            // but InitInstance takes method, module, file, line.
            InitInstance(stacktraceInfoId_, exceptionLogId_, methodname_, modulname_, fileName_, linenumber_);
        }

        public StackTraceInfo(int linenumber_, string fileName_, string modulname_, string methodname_)
        {
            InitInstance(0, 0, methodname_, modulname_, fileName_, linenumber_);
        }

        private void InitInstance(int stacktraceInfoId_, int exceptionLogId_, string methodname_, string modulname_, 
                                  string fileName_, int linenumber_)
        {
            StacktraceinfoId = stacktraceInfoId_;
            ExcId            = exceptionLogId_;
            // The setters run in the order method, module, file, line, so an exception thrown by a
            // TextLength check ends construction at that point.
            Methodname       = methodname_;
            Modulname        = modulname_;
            FileName         = fileName_;
            Linenumber       = linenumber_;
        }
    }
}
