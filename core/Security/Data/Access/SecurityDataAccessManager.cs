/*
 * Exposes one backing ISecurityData store through a singleton. Callers attach the store with
 * ConnectInterface, and each ISecurityData call is then forwarded to it. Every forwarded call
 * catches any exception, logs it through Tracker and returns a fallback value instead (-1, null or
 * false), so failures never reach the caller. SelfTest reports whether a store has been attached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Taldetec.Api;
using Taldetec.Api.Security;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Security.Interfaces;
using Taldetec.Api.Logging;

namespace Taldetec.Security.Data.Access
{
	using Exception = System.Exception;
	#region class SecurityDataAccessManager

	public class SecurityDataAccessManager : Singleton<SecurityDataAccessManager>, ISingletonInit, ISecurityData, IArchitecture
	{
		private ISecurityData _securityDataStore = null;

		#region Constructors

		public SecurityDataAccessManager()
		{
			SelfTestErrMsg = string.Empty;
		}
		#endregion Constructors

		#region SingletonInit-Implementing

		public void InitInstance()
		{
			
		}

		void ISingletonInit.InitInstance()
		{
		}

		#endregion SingletonInit-Implementing

		/// <summary>
		/// A null argument is ignored, so a store that is already attached stays in place; a second
		/// non-null call replaces the first.
		/// </summary>
		public void ConnectInterface(ISecurityData component_)
		{
			if (component_ != null)
			{
				_securityDataStore = component_;
			}
		}

		public string SelfTestErrMsg { get; private set; }

		/// <summary>
		/// Passes only once ConnectInterface has received a non-null store; the result is logged as
		/// text, but SelfTestErrMsg is only cleared and never filled.
		/// </summary>
		public bool SelfTest()
		{
			SelfTestErrMsg = string.Empty;
			bool retVal = (_securityDataStore != null);
			Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(retVal), "");
			return retVal;
		}


		#region ISecurityData - Implementing

		/// <summary>
		/// Before a store is attached, the call throws inside the try, so callers get -1 rather
		/// than an exception.
		/// </summary>
		public int GetInteraktiveLogin()
		{
			int retVal;
			try
			{
				retVal = _securityDataStore.GetInteraktiveLogin();
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = -1;
			}
			return retVal;
		}

		/// <summary>
		/// A null result means the store failed or is missing, not that there are no permissions.
		/// </summary>
		public IList<Permission> GetAllPermissionPlugins()
		{
			IList<Permission> retVal;
			try
			{
				retVal = _securityDataStore.GetAllPermissionPlugins();
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = null;
			}
			return retVal;
		}

		public IList<Permission> GetAllPermissionCommands()
		{
			IList<Permission> retVal;
			try
			{
				retVal = _securityDataStore.GetAllPermissionCommands();
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = null;
			}
			return retVal;
		}

		public IList<Permission> GetSystemUserPermissions()
		{
			IList<Permission> retVal;
			try
			{
				retVal = _securityDataStore.GetSystemUserPermissions();
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = null;
			}
			return retVal;
		}

		public IList<Permission> GetPermissionFromUser(string username_)
		{
			IList<Permission> retVal;
			try
			{
				retVal = _securityDataStore.GetPermissionFromUser(username_);
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = null;
			}
			return retVal;
		}

		/// <summary>
		/// Any failure, including a missing store, is treated as a rejected login.
		/// </summary>
		public bool UserLogin(string username_, string password_)
		{
			bool retVal;
			try
			{
				retVal = _securityDataStore.UserLogin(username_, password_);
			}
			catch (Exception ex)
			{
				Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
				retVal = false;
			}
			return retVal;
		}
		#endregion ISecurityData - Implementing
	}
	#endregion class SecurityDataAccessManager
}
