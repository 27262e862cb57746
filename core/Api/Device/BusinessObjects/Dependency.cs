/*
 * Holds one dependency entry: a primary key, a device reference and an integer key and value, each
 * stored in a private field behind a plain get/set property. Both constructors go through
 * InitInstance, and the three-argument one passes 0 for DepID.
 */
namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-7
    /// </summary>
    public class Dependency: BusinessObject
    {
        /// <summary>
        /// The properties read and write these fields with no checks, so any int, including 0 and
        /// negative values, is stored as given.
        /// </summary>
        int depId;
        int devId;
        int depKey;
        int depValue;

        /// <summary>
        /// Ctor(2)
        /// </summary>
        public Dependency(int depID, int devID, int depKey, int depValue)
        {
            InitInstance(depID, devID, depKey, depValue);
        }

        /// <summary>
        /// Ctor(2)
        /// </summary>
        public Dependency(int devID, int depKey, int depValue)
        {
            // Example: new Dependency(5, 2, 7) gives DepID 0, DevID 5, Key 2, Value 7.
            InitInstance(0, devID, depKey, depValue);
        }

        /// <summary>
        /// Initialisiert Klasseninstanz
        /// </summary>
        private void InitInstance(int depIDIn, int devIDIn, int depKeyIn, int depValueIn)
        {
            DepID = depIDIn;
            DevID = devIDIn;
            // Value is assigned before Key, unlike the parameter order; the setters are
            // independent, so the order has no effect.
            Value = depValueIn;
            Key = depKeyIn;
        }

        /// <summary>
        /// Primärschlüssel dieser Abhängigkeit
        /// </summary>
        public int DepID
        {
            get { return depId; }
            set { depId = value; }
        }

        /// <summary>
        /// Ref auf das Device
        /// </summary>
        public int DevID
        {
            get { return devId; }
            set { devId = value; }
        }

        /// <summary>
        /// Schlüsselart
        /// </summary>
        public int Key
        {
            get { return depKey; }
            set { depKey = value; }
        }

        /// <summary>
        /// Wert 
        /// </summary>
        public int Value
        {
            get { return depValue; }
            set { depValue = value; }
        }
    }
}
