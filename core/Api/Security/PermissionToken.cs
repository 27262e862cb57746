/*
 * A permission token holds a group id, name, description, type flags, state flags, an enable
 * switch, a start date and a day count, plus a string-keyed attribute dictionary. The constructor
 * fixes these values and turns on the TimeLimited state when the duration is positive. Afterwards
 * only State and the attributes can change. Attributes are managed through Add (insert only), Set
 * (update only), Change (either) and two indexers.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Taldetec.Api.Security
{
    [Serializable]
    public class PermissionToken
    {
        // lower 8 bit = general type. can be changed in dbase
        [Flags]
        public enum EType : int
        {
            None = 0x0000,
            Show = 0x0001,
            Execute = 0x0002,
            Permanent = 0x0004,
            System = 0x0008,

            /// <summary>
            /// DefMenu is 0x0003, Show plus Execute.
            /// </summary>
            DefMenu = Show | Execute // default for a menu item
        }

        // upper 24 bit = special type
        [Flags]
        public enum EState : int
        {
            None = 0x0000,
            TimeLimited = 0x0002,
        }

        /// <summary>
        /// Keys use the default string comparer, so they are case-sensitive.
        /// </summary>
        private Dictionary<String, String> attrubutes = new Dictionary<String, String>();
        private bool isEnable;

        /// <summary>
        /// These values are passed as the group id; MenuPermissionToken uses MENU_ITEM.
        /// </summary>
        public const int LOAD_PLUGIN = 1;
        public const int MENU_ITEM = 2;
        public const int HARDWARE_KEY = 3;

        /// <summary>
        /// PermissionToken constructor
        /// </summary>
        /// <param name="duration">The number of days from startDate. 0 mean unlimited</param>
        public PermissionToken(int id, String name, String description, EType tokenType, bool isEnable, DateTime startDate, int duration)
        {
            GroupId = id;
            Name = name;
            Description = description;
            TokenType = tokenType;
            this.isEnable = isEnable;
            StartDate = startDate;
            Duration = duration;

            // A zero or negative duration leaves State at None.
            if (duration > 0)
            {
                // this token has an limit
                this.SetState(EState.TimeLimited, true);
            }
        }

        public void SetState(EState newState, bool set)
        {
            if (set)
            {
                // set a new state. EX: state |= 0x000C; set bits 3 and 4
                State |= newState;
            }
            else
            {
                // delete a state. EX: state &= ~0x000C; deletes bits 3 and 4
                State &= ~newState;
            }
        }

        public bool IsState(EState checkState)
        {
            // True only when every requested bit is set: with State 0x0002, IsState(TimeLimited)
            // is true. Asking for None always returns true, because x & 0 equals 0.
            return ((State & checkState) == checkState);
        }

        public bool IsType(EType checkTokenType)
        {
            // The same all-bits rule applies: TokenType Show (0x1) checked against DefMenu (0x3)
            // gives 0x1, not 0x3, so the result is false.
            return ((TokenType & checkTokenType) == checkTokenType);
        }

        public void Add(String key, String value)
        {
            if (!this.attrubutes.ContainsKey(key))
            {
                this.attrubutes.Add(key, value);
            }
            else
            {
                // A repeated key throws DuplicateNameException instead of overwriting; use Set or
                // Change to replace a value.
                throw new DuplicateNameException(key);
            }
        }

        public Boolean Set(String key, String value)
        {
            Boolean isSuccess = false;
            // An unknown key is not inserted, and the false result tells the caller that nothing
            // changed.
            if (this.attrubutes.ContainsKey(key))
            {
                this.attrubutes[key] = value;
                isSuccess = true;
            }
            return isSuccess;
        }

        public void ClearAttributes()
        {
	        this.attrubutes.Clear();
        }

        public void Change (String key, String value)
        {
            if (this.attrubutes.ContainsKey(key))
            {
                this.attrubutes[key] = value;
            }
            else
            {
                // A missing key goes through Add, which cannot throw here because the key was just
                // checked.
                this.Add(key, value);
            }
        }

        public Boolean ContainAttribute(String key)
        {
            return this.attrubutes.ContainsKey(key);
        }

        /*
         * returns attribut by index
         */
        public KeyValuePair<String, String> this[int index]
        {
            get
            {
                KeyValuePair<String, String> ret = new KeyValuePair<String, String>();

                int i = 0;
                // Walks the dictionary in its enumeration order. An index that is negative or past
                // the end returns a default pair with null key and value instead of throwing.
                foreach (var item in attrubutes)
                {
                    if (i == index)
                    {
                        ret = item;
                        break;
                    }
                    i++;
                }
                return ret;
            }
        }

        /*
         * returns attribut by key
         */
        public String this[String key]
        {
            get
            {
                // Unlike the int indexer, an unknown key throws KeyNotFoundException here.
                return this.attrubutes[key];
            }
        }

        public int GroupId { get; private set; }
        public String Name { get; private set; }
        public String Description { get; private set; }
        public EType TokenType { get; private set; }
        /// <summary>
        /// Tests only the System bit.
        /// </summary>
        public bool IsSystem { get { return (TokenType & EType.System) > 0; } }
        public bool IsEnable { get { return this.isEnable; } }
        public bool IsTimeLimited { get { return IsState(EState.TimeLimited); } }
        public DateTime StartDate { get;  private set; }
        public int Duration { get; private set; } 
        public EState State { get; private set; }

    } //of class PermissionToken
} //of namespace Taldetec.Api.Security
