/*
 * Holds one permission record: ids, name, description, version numbers, state and time-limit data,
 * plus a list of key/value attributes. Both constructors pass their values to InitInstance, and
 * the shorter one passes 0 as the permission id. No rules are registered, so the inherited
 * Validate always returns true with no errors.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class Permission : BusinessObject
    {
        public Permission(int perId_, int pegId_, String perName_, String perDescription_, bool perObsolete_, int perState_, int perMajor_, int perMinor_, int perRevision_, bool perTimeLimited_, DateTime perStartDate_, int perDuration_)
        {
            InitInstance(perId_, pegId_, perName_, perDescription_, perObsolete_, perState_, perMajor_, perMinor_, perRevision_, perTimeLimited_, perStartDate_, perDuration_);
        }

        public Permission(int pegId_, String perName_, String perDescription_, bool perObsolete_, int perState_, int perMajor_, int perMinor_, int perRevision_, bool perTimeLimited_, DateTime perStartDate_, int perDuration_)
        {
            InitInstance(0, pegId_, perName_, perDescription_, perObsolete_, perState_, perMajor_, perMinor_, perRevision_, perTimeLimited_, perStartDate_, perDuration_);
        }

        private void InitInstance(int prId_, int pgId_, String prName_, String prDescription_, bool prObsolete_, int prState_, int prMajor_, int prMinor_, int prRevision_, bool prTimeLimited_, DateTime prStartDate_, int prDuration_)
        {
	        // The attribute list starts empty and outside code cannot replace its reference, but
	        // callers can add or remove items through it.
	        this.PermissionAttributs = new List<PermissionAttributs>();

            PerId = prId_;
            Duration = prDuration_;
            StartDate = prStartDate_;
            TimeLimited = prTimeLimited_;
            Revision = prRevision_;
            Minor = prMinor_;
            Major = prMajor_;
            State = prState_;
            Obsolete = prObsolete_;
            Description = prDescription_;
            Name = prName_;
            PegId = pgId_;
        }

        public IList<PermissionAttributs> PermissionAttributs { get; private set; }
        /// <summary>
        /// From here down several properties have private getters, so outside code can set them but
        /// only this class can read them. Minor cannot be read or written from outside at all.
        /// </summary>
        public int Duration { private get; set; }
        public DateTime StartDate { private get; set; }
        public bool TimeLimited { private get; set; }
        public int Revision { private get; set; }
        private int Minor { get; set; }
        public int Major { private get; set; }
        public int State { private get; set; }
        public bool Obsolete { private get; set; }
        public String Description { get; set; }
        public String Name { get; private set; }
        public int PegId { get; set; }

        public int PerId { get; private set; }

        public override string ToString()
        {
            // The text shows only the ids, name and description: id 7, group 3, name "Read" and
            // description "x" give "perID=7, pegID=3, Read, x".
            string ret = string.Format("perID={0}, pegID={1}, {2}, {3}", this.PerId, this.PegId, this.Name, this.Description);
            return ret;
        }
    } //of class
} //of namespace
