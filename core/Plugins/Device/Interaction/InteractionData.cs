/*
 * Bundles what one device interaction needs: the device id, its memory and session, MBus state,
 * the protocol object, a notification target, credentials and a map of user-data values. The
 * constructor requires a session and fills a map of its own through SetMbusValuesUserData72. The
 * type is a struct that holds a reference to that map. Copies of an instance therefore share one
 * map, and a change made through any copy shows in all of them.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Api.Mbus;
using Taldetec.Api.Threading;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Plugins;
using System;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Exception;
using Taldetec.Plugins.Device.Memory;

using EObjectId = Taldetec.Api.Mbus.MbusConst.EOBJECT_ID;
using System.Collections.Generic;

namespace Taldetec.Plugins.Device.Interaction {
	public struct InteractionData {

		// ---------------------------------------------------------------------------

		public int DeviceId { get; private set; }
		public DeviceMemory DeviceMemory { get; set; }
		public MbusStateData StateData { get; private set; }
		public ProtocolAsyncBase Protocol { get; private set; }
		public IActionNotification ActionNotification { get; set; }
		public string UserName { get; set; }
		public string UserPassword { get; set; }
		public MbusValuesMap MbusValuesUserData72 { get; private set; }
		public DeviceSession DeviceSession { get; private set; }

		public InteractionData(
              int						deviceId_
			, DeviceMemory				deviceMemory_
			, DeviceSession				devSession_
			, MbusStateData				stateData_
			, ProtocolAsyncBase			protocol_
			, IActionNotification		actionNotification_
			, string					userName_
			, string					userPassword_
			, MbusValuesMap				mbusValuesUserData72_ = null
		) {
			if (devSession_ == null) {
				throw new ArgumentNullException("devSession_");
			}
			// Assigning this first gives every backing field a defined value, so the property
			// setters below may run inside the struct constructor.
			this = new InteractionData();
			DeviceSession = devSession_;
			DeviceId = deviceId_;
			DeviceMemory = deviceMemory_;
			this.StateData = stateData_;
			this.Protocol = protocol_;
			this.ActionNotification = actionNotification_;
			this.UserName = userName_;
			this.UserPassword = userPassword_;
			// Must exist before SetMbusValuesUserData72 runs, because that method clears it first.
			// A default(InteractionData) has no map, so calling the method on one throws
			// NullReferenceException.
			MbusValuesUserData72 = new MbusValuesMap();
			SetMbusValuesUserData72(mbusValuesUserData72_);
		}

		public void SetMbusValuesUserData72(MbusValuesMap other_) {
			MbusValuesUserData72.Clear();
			// A null or empty source leaves the map empty. The Clear above means each call
			// replaces the contents and never merges them.
			if ((other_ == null) || (other_.Count <= 0)) {
				return;
			}
			MbusValuesUserData72.AddRange(other_, true);
		}
	}
}
