/*
 * Links a role id to a permission id together with a PerDb string; all three are plain read/write
 * properties.
 */
using System;

using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class RolesPermissions : BusinessObject
    {
        private int rolid;
        private int perid;
	    private String perDb;

        /// <summary>
        /// No validation rules are added, so the inherited Validate always reports success and the
        /// ids may be any int, negatives included.
        /// </summary>
        public RolesPermissions(int rolid, int perid, String perDb)
        {
                this.InitInstance(rolid, perid, perDb);
        }

        private void InitInstance(int rid, int pid, String pDb)
        {
            this.Rolid = rid;
            this.Perid = pid;
            this.PerDb = pDb;
        }

        public int Perid
        {
            get { return this.perid; }
            set { this.perid = value; }
        }
        public int Rolid
        {
            get { return this.rolid; }
            set { this.rolid = value; }
        }

	    public String PerDb 
        {
            get { return this.perDb; }
            set { this.perDb = value; }
        }
    }
}
