/*
 * Integer codes for kinds of action data, kept as public constants so Utils.GetConstName can map a
 * value back to its name.
 */
namespace Taldetec.Api.Threading
{
    public class ActionDataDefinitions
    {
        public const int DATA_BYTE_ARRAY = 1;
        public const int OBJECT_DATA = 2;
        public const int DATA_STRING = 3;
        public const int DATA_ITEM_SETR = 4;
        public const int DATA_ITEM_SETW = 5;
        public const int DATA_ITEM_SETWP = 6;
        public const int DATA_ITEM_SET_IDENT = 10;
        public const int DATA_USER_START = 100;
    }
}
