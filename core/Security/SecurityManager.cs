using System.Collections.Generic;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Logging;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Security.Interfaces;

namespace Taldetec.Security
{
    public class SecurityManager : Singleton<SecurityManager>, ISingletonInit, ISecurity, IArchitecture
    {
        private ISecurityData _securityData;
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(SecurityManager));
        /// <summary>
        /// Stays empty until the interface-based InitInstance sets the system user name.
        /// </summary>
        private string _userName = string.Empty;

        public SecurityManager()
        {
            SelfTestErrMsg = string.Empty;
        }

		/// <summary>
		/// The public method does nothing; only the explicit ISingletonInit implementation
		/// subscribes to plugin loading.
		/// </summary>
		public void InitInstance()
		{
		}


        void ISingletonInit.InitInstance()
        {
            _userName = "SystemUser";
            // Subscribing more than once would load every plugin again for each StartLoadPlugins
            // event.
            Taldetec.Api.Common.Events.EventManager.StartLoadPlugins += OnLoadingPlugins;
        }

		/// <summary>
		/// Return Validation Error Message.
	    /// </summary>
		public string SelfTestErrMsg { get; private set; }


        public bool SelfTest()
        {
	        SelfTestErrMsg = string.Empty;
            // The self test only checks that a data source is connected.
            bool result = _securityData != null;
			Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), Tracker.ResultAsText(result), "");
            return result;
        }


		/// <summary>
		/// This method connects a Security data class t this instance of SecurityManager.
		/// This method is called, when the assembly is loaded and the Plugin class
		/// for security has implemented this interface.
		/// </summary>
		/// <param name="component_">this is the data interface. It retrieves the permissions from database</param>
		public void ConnectInterface(ISecurityData component_)
		{
			// A null argument keeps the current connection instead of clearing it.
			if(component_ != null)
			{
				_securityData = component_;
			}
		}

        /// <summary>
        /// This method loads the plugins on startup
        /// </summary>
        /// <param name="sender_">object sends the event </param>
        /// <param name="filePath_">path of the /plugins</param>
        private void OnLoadingPlugins(object sender_, string filePath_)
        {
            LoadComponents(filePath_);
        }

        /// <summary>
        /// The SecurityManager loads the plugins found under the storePath_ an calls the
        /// constructor for every plugin according to the list of plugin permissions
        /// </summary>
        /// <param name="storePath_">Path where all plugins are stored</param>
        public void LoadComponents(string storePath_)
        {
            _log.InfoFormat("SecurityManager.LoadComponents:  Path = '{0}'", storePath_);
            // Throws ArgumentNullException if ConnectInterface has not supplied a data source yet.
            var components = new Components(_securityData, storePath_);
		    components.LoadPlugins();
			components.Distribute();
			// Must come after Distribute; throwing here means working plugins are already
			// announced even when the load fails.
			components.CheckPluginLoadErrors(); // Check version conflicts
        }
 
        /// <summary>
        /// Returns all command permissions, or null if no security data is connected.
        /// </summary>
        public IList<Permission> IdentifyAllCommandPermissions()
        {
            if (_securityData != null)
            {
                return _securityData.GetAllPermissionCommands();
            }
            return null;
        }

        /// <summary>
        /// Returns the permissions of the system user, or null if no security data is connected.
        /// </summary>
        public IList<Permission> IdentifySystemUserPermissions()
        {
            if (_securityData != null)
            {
                return _securityData.GetSystemUserPermissions();
            }
            return null;
        }

        /// <summary>
        /// Logs the user in and returns his permissions, or null if the login fails.
        /// </summary>
        /// <param name="userName_">User name</param>
        /// <param name="password_">user password</param>
        public IList<Permission> IdentifyUserPermissions(string userName_, string password_)
        {
            if (_securityData != null)
            {
                if (_securityData.UserLogin(userName_, password_))
                {
                    // The user name changes only after a successful login; a failed login keeps
                    // the previous name.
                    _userName = userName_;
                    return _securityData.GetPermissionFromUser(_userName);
                }
            }
            return null;
        }

        /// <summary>
        /// This method reads the login type from data base
        /// </summary>
        public int IdentifyInteractiveLoginType()
        {
            if (_securityData != null)
            {
                return _securityData.GetInteraktiveLogin();
            }
            // -1 means no data source is connected.
            return -1;
        }

        /// <summary>
        /// Returns the name of the logged in user
        /// </summary>
        public string IdentifyLoginUserName()
        {
            return _userName;
        }
   }
}
