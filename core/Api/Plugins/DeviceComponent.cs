/*
 * Abstract base for device plugins. Subclasses supply the identity, session, supported devices and
 * OEM data. The base class adds logging at init, a device compatibility check that combines the
 * device id with a plugin version test, and OEM images looked up by the plugin Id. PluginVersion
 * is derived from the plugin assembly's version and feeds both the init log and the compatibility
 * test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Api.Tools;


namespace Taldetec.Api.Plugins
{

	public abstract class DeviceComponent : IDeviceComponent
	{
		private const int CURRENT_DEVICEVERSION_NUMBER = 260;

		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceComponent));	

		/// <summary>
		/// Gets the form owned by this plugin that shall be added to the user interface
		/// </summary>
		public abstract Form GetPluginForm(object presenter_);

		public abstract void Shutdown();

		public abstract void CreateMdiChild(NewDeviceCommand ndc_, Form owner_);


        public abstract int Id { get; }

        public abstract bool IsAvailable { get; }
		[ReadOnly(true)]
        public abstract DeviceSession DevSession { get; }
        
        public abstract IActionNotification ActionNotification { get; set; }
		
		public abstract string HelpFileName { get; }

        public abstract Keys DeviceShortKey { get; }

        public abstract bool IsDeviceSupported(ulong albatrosIdNum_);
        public abstract AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0L);

        public abstract IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs();

        public abstract string OemDataName { get; }
        public abstract Icon OemDataIcon { get; }
        public abstract Image OemDataImage { get; }
        public abstract string OemDeviceName(ulong albatrosId_);

        public virtual void InitPlugin()
        {
            // Writes the plugin's key properties to both the debug log and the protocol, so each
            // property getter runs once here.
            string desc = string.Format("Init plugin: Id={0}, type={1}, Device={2}, Ver={3}, available={4}, help={5}", Id, PluginType, DeviceName, PluginVersion, IsAvailable, HelpFileName);
            _log.DebugFormat(desc);
            Logging.Protocol.Write(this, desc);
        }

        public virtual bool IsDeviceSupported(Devices device_)
		{
			if (device_ == null)
			{
                return false;
			}

			// The device id test comes first, and only supported devices reach the version
			// comparison.
			bool supported = IsDeviceSupported(device_.AlbatrosIdNr);

			if (supported == false)
			{
                return false;
			}

            // Passing the command-line argument IgnorePluginVer skips the version test, so any
            // device whose id is supported is accepted.
            bool ignorePluginVer = Utils.CommandLineArgExists("IgnorePluginVer");

			if (ignorePluginVer == false)
			{
				// A version of zero on either side disables the test.
				if (device_.PluginVersion > 0 && PluginVersion > 0)
				{
                    // The last digit is dropped before comparing. With plugin 1.2 (120 → 12), a
                    // device version of 125 (12) is accepted and 130 (13) is rejected.
                    int devVer = device_.PluginVersion / 10;
                    int pVer = PluginVersion / 10;

					if (devVer > pVer)
					{
						return false;
					}
				}
			}

            return true;
        }


		/// <summary>
		/// Gets the plugin's InterfaceVersion
		/// </summary>
		public int InterfaceVersion
		{
			get{return 1;}
		}

		/// <summary>
		/// Gets the plugin's type
		/// </summary>
		public EPluginType PluginType
		{
			get{return EPluginType.Device;}
		}

		/// <summary>
		/// Gets the plugin's description
		/// </summary>
		public virtual string Description
		{
			get{return "Device description";}
		}

        public virtual string DeviceDescription
        {
            get { return Description; }
        }

        /// <summary>
        /// returns the plugin assembly's major and minor version as int value.
        /// e.g. 1.2.3.4 returns 120
        /// </summary>
        public virtual int PluginVersion
        {
            get
            {
                var version = this.GetType().Assembly.GetName().Version;
                // Major and minor are packed as decimal digits, so 2.3 gives 230; a minor of 10 or
                // more carries into the hundreds, for example 1.12 gives 220.
                int devVer = version.Major * 100 + version.Minor * 10;
                return devVer;
            }
        }

        /// <summary>
        /// Gets the plugin's name
        /// </summary>
        public virtual string DeviceName
        {
            get { return "Device name"; }
        }

        public virtual int DeviceVersion
        {
            get { return 256; }
        }

        /// <summary>
        /// Gets the OEM set's name
        /// </summary>
        public virtual string OemSetName
        {
            get { return "Oem name"; }
        }

        public Icon OemSetIcon
        {
            get
            {
                // The icon is built from the small OEM image on every read, and the cast throws if
                // that image is not a Bitmap.
                Bitmap _bmp = (Bitmap)OemSmallImage;
                return Icon.FromHandle(_bmp.GetHicon());
            }
        }

        public Image OemSmallImage
        {
            // Images come from OemSettings keyed by this plugin's Id, so subclasses choose them
            // only through Id.
            get { return OemSettings.GetOemSmallImage(Id); }
        }

        public Image OemNormalImage
        {
            get { return OemSettings.GetOemNormalImage(Id); }
        }

        public Image OemBigImage
        {
            get { return OemSettings.GetOemBigImage(Id); }
        }


		public override string ToString()
		{
			string val = string.Format("{0}, IsAvailable = {1}", DeviceName, IsAvailable);
			return val;
		}
    }
}
