/*
 * A parameterless exception with Error severity and no inner exception; after the base constructor
 * runs, it sets a fixed English message text and the application category.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Exception
{
    public class DifferentDeviceIdException : TaldetecBaseException
    {
        public DifferentDeviceIdException()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = @"Different device Id found";
            CategoryId = ExceptionCategory.ApplicationException;
        }


    }
}
