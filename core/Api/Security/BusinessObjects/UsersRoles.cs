/*
 * Links a user id to a role id. Both are plain read/write properties and no validation rules are
 * added, so Validate always succeeds.
 */
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class UsersRoles : BusinessObject
    {
        private int usrid;
        private int rolid;

        public UsersRoles(int usrid, int rolid)
        {
            this.InitInstance(usrid, rolid);
        }

        private void InitInstance(int uid, int rid)
        {
            this.Usrid = uid;
            this.Rolid = rid;
        }

        public int Rolid
        {
            get { return this.rolid; }
            set { this.rolid = value; }
        }
        public int Usrid
        {
            get { return this.usrid; }
            set { this.usrid = value; }
        }
    }
}
