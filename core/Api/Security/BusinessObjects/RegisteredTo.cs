/*
 * Holds registration details: an id, a name, a firm name, a date and a From value, each exposed as
 * a read/write property over its own field.
 */
using System;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class RegisteredTo : BusinessObject
    {
        private int regID;
        private String regName;
        private String regFirmName;
        private DateTime regDate;
        private String regFrom;

        /// <summary>
        /// There is only one constructor, so every value must be supplied up front; the properties
        /// can change them later.
        /// </summary>
        public RegisteredTo(int regId, String regName, String regFirmName, DateTime regDate, String regFrom)
        {
                this.InitInstance(regId, regName, regFirmName, regDate, regFrom);
        }

        private void InitInstance(int rId, String rName, String rFirmName, DateTime rDate, String rFrom)
        {
            ID = rId;
            Name = rName;
            FirmName = rFirmName;
            Date = rDate;
            From = rFrom;
        }

        /// <summary>
        /// No rules are registered, so Validate returns true whatever these properties hold.
        /// </summary>
        public int ID { get { return regID; } set { regID = value; } }
        public String Name { get { return this.regName; } set { this.regName = value; } }
        public String FirmName { get { return this.regFirmName; } set { this.regFirmName = value; } }
        public DateTime Date { get { return this.regDate; } set { this.regDate = value; } }
        public String From { get { return this.regFrom; } set { this.regFrom = value; } }

    }
}
