/*
 * Pairs a key string with an integer id; both can be set freely after construction.
 */
using System;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class Signature : BusinessObject
    {
        private int sigid;
        private String sigkey;

        public Signature(int sigid, String sigkey)
        {
            this.InitInstance(sigid, sigkey);
        }

        /// <summary>
        /// With only the key given, the id starts as 0. Neither constructor adds rules, so Validate
        /// always succeeds.
        /// </summary>
        public Signature(String sigkey)
        {
            this.InitInstance(0, sigkey);
        }

        private void InitInstance(int id, String key)
        {
            Id = id;
            Key = key;
        }
        public String Key
        {
            get { return this.sigkey; }
            set { this.sigkey = value; }
        }

        public int Id
        {
            get { return this.sigid; }
            set { this.sigid = value; }
        }
    }
}
