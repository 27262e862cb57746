/*
 * Holds one role as three plain values: a numeric id, a name and a description. The constructor
 * passes them through InitInstance into the public property setters, which do no checks, so any
 * caller can later change the values or set them to null.
 */
namespace Taldetec.Api.Security.BusinessObjects
{
    /// <summary>
    /// A role of the licence database (table Roles): id, name and description.
    /// </summary>
    public class Role : BusinessObject
    {
        #region fields

        /// <summary>
        /// Read and written only through the properties below.
        /// </summary>
        private int rolid;
        private string rolname;
        private string roldescription;

        #endregion

        #region methods

        public Role(int rolid, string rolname, string roldescription)
        {
            this.InitInstance(rolid, rolname, roldescription);
        }

        private void InitInstance(int rid, string rname, string rdescription)
        {
            this.RolId = rid;
            this.RolName = rname;
            this.RolDescription = rdescription;
        }

        #endregion

        #region properties

        public int RolId
        {
            get { return this.rolid; }
            set { this.rolid = value; }
        }

        public string RolName
        {
            get { return this.rolname; }
            set { this.rolname = value; }
        }

        public string RolDescription
        {
            get { return this.roldescription; }
            set { this.roldescription = value; }
        }

        #endregion
    }
}
