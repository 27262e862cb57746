/*
 * Stores one settings row as an id, name, value and description, each a read/write property over
 * its own field.
 */
namespace Taldetec.Api.Settings.BusinessObjects
{
    // business object for the settings with following attributes:
    // struct { int id; char *namevalue; char *valuevalue; char *description; }

    public class ProgramSettingsDb
    {
        private int setId;
        private string setName;
        private string setValue;
        private string setDescription;

        /// <summary>
        /// Leaves every string null and Id at 0; callers fill in the properties afterwards.
        /// </summary>
        public ProgramSettingsDb()
        {
        }

        /// <summary>
        /// All four values are given, and Id is taken as it is, negatives included.
        /// </summary>
        public ProgramSettingsDb(int setId, string setName, string setValue, string setDescription)
        {
                this.InitInstance(setId, setName, setValue, setDescription);
        }

        /// <summary>
        /// Without an id the row gets 0, so the caller supplies only the name, value and
        /// description.
        /// </summary>
        public ProgramSettingsDb(string setName, string setValue, string setDescription)
        {
                this.InitInstance(0, setName, setValue, setDescription);
        }

        /// <summary>
        /// Assigns through the properties, which store values unchanged, so nulls and empty strings
        /// pass through.
        /// </summary>
        private void InitInstance(int setIdIn, string setNameIn, string setValueIn, string setDescriptionIn)
        {
            this.Id = setIdIn;
            this.Name = setNameIn;
            this.Value = setValueIn;
            this.Description = setDescriptionIn;
        }

        public string Description
        {
            get { return this.setDescription; }
            set { this.setDescription = value; }
        }

        public string Value
        {
            get { return this.setValue; }
            set { this.setValue = value; }
        }

        public string Name
        {
            get { return this.setName; }
            set { this.setName = value; }
        }
        public int Id
        {
            get { return this.setId; }
            set { this.setId = value; }
        }
    }
}
