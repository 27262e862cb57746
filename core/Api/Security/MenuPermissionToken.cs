/*
 * Permission token for one menu item. It fixes the group id to MENU_ITEM and records the menu id
 * as a string attribute under KEY_MENU_ID.
 */
using System;

namespace Taldetec.Api.Security
{
    [Serializable]
    public class MenuPermissionToken : PermissionToken
    {
        /*****************
       * ATTRIBUTES KEYS
       *****************/

        public const String KEY_MENU_ID = "MenuId";

        /// <summary>
        /// Constructor for MenuPermissionToken
        /// </summary>
        public MenuPermissionToken(int menuId, String name, EType tokenType)
            : base(MENU_ITEM, name, "", tokenType, true, DateTime.Now, 0)
        {
            // Every overload sets the start date to the moment of construction and the duration to
            // 0, so the base never sets TimeLimited. This overload also enables the token and
            // leaves the description empty.
            this.Add(KEY_MENU_ID, menuId.ToString());
        }

        public MenuPermissionToken(int menuId, String name, EType tokenType, bool isEnable)
            : base(MENU_ITEM, name, "", tokenType, isEnable, DateTime.Now, 0)
        {
            this.Add(KEY_MENU_ID, menuId.ToString());
        }

        /// <summary>
        /// Each overload adds the menu id to a fresh attribute set, so the duplicate check in Add
        /// cannot fire here.
        /// </summary>
        public MenuPermissionToken(int menuId, String name, String description, EType tokenType, bool isEnable)
            : base(MENU_ITEM, name, description, tokenType, isEnable, DateTime.Now, 0)
        {
            this.Add(KEY_MENU_ID, menuId.ToString());
        }
    } //of class MenuPermissionToken
} //of namespace Taldetec.Api.Security
