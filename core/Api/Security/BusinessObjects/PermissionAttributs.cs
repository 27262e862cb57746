/*
 * Stores one key/value attribute that belongs to a permission, with its own id and the
 * permission's id. Each property only reads and writes its backing field. No rules are added, so
 * Validate always succeeds.
 */
using System;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class PermissionAttributs : BusinessObject
    {
        private int peaid;
        private int perid;
        private String peakey;
        private String peavalue;

        public PermissionAttributs(int peaid, int perid, String peakey, String peavalue)
        {
                this.InitInstance(peaid, perid, peakey, peavalue);
        }

        /// <summary>
        /// Without an attribute id the record gets 0; the caller supplies the id of the permission
        /// it belongs to.
        /// </summary>
        public PermissionAttributs(int perid, String peakey, String peavalue)
        {
                this.InitInstance(0, perid, peakey, peavalue);
        }

        /// <summary>
        /// The fields are set through the properties, which do nothing but store the value.
        /// </summary>
        private void InitInstance(int paid, int prid, String pakey, String pavalue)
        {
            this.PeaId = paid;
            this.Value = pavalue;
            this.Key = pakey;
            this.PerId = prid;
        }

        public String Value
        {
            get { return this.peavalue; }
            set { this.peavalue = value; }
        }
        public String Key
        {
            get { return this.peakey; }
            set { this.peakey = value; }
        }
        public int PerId
        {
            get { return this.perid; }
            set { this.perid = value; }
        }

        public int PeaId
        {
            get { return this.peaid; }
            set { this.peaid = value; }
        }
    }
}
