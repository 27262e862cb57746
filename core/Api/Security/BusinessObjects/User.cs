/*
 * Represents a user account with an id, a name, a password and a locked flag, plus validation
 * rules that check the id and both text fields.
 */
using System;
using Taldetec.Api.Security.BusinessObjects.BusinessRules;

namespace Taldetec.Api.Security.BusinessObjects
{
    public class User : BusinessObject
    {
        private int userId = 0; //< no further settings
        private String name;
        private String password;
        private bool accountlocked;

        public int UserId
        {
            get { return userId; }
            set { this.userId = value; }
        }

        public String UserName
        {
            get { return name; }
            set { this.name = value; }
        }

        public String UserPassword
        {
            get { return password; }
            set { this.password = value; }
        }

        public Boolean UserAccountLocked
        {
            get { return accountlocked; }
            set { this.accountlocked = value; }
        }

        public User(int usrId, String usrName, String usrPassword, bool usrAccountLocked)
        {
                this.InitInstance(usrId, usrName, usrPassword, usrAccountLocked);
        }

        /// <summary>
        /// Creates an unlocked user with id 0, which still passes ValidateId because 0 is not
        /// negative.
        /// </summary>
        public User(String name, String password)
        {
                this.InitInstance(0, name, password, false);
        }

        private void InitInstance(int usrId, String usrName, String usrPassword, bool usrAccountLocked)
        {
            // The rules are registered before the values are assigned. They hold property names,
            // not values, and read the object only when Validate runs. For example, User("abc",
            // "") fails both password rules: the required check (length 0) and the 1 to 15 length
            // check. Validate therefore returns false with two messages.
            AddRule(new ValidateId("UserId"));
            AddRule(new ValidateRequired("UserName"));
            AddRule(new ValidateRequired("UserPassword"));
            AddRule(new ValidateLength("UserName", 1, 15));
            AddRule(new ValidateLength("UserPassword", 1, 15));

            this.UserId = usrId;
            this.UserName = usrName;
            this.UserPassword = usrPassword;
            this.UserAccountLocked = usrAccountLocked;
        }
    } //of class
} //of namespace
