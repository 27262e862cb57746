/*
 * Serializable device settings that add a communication channel list to the plugin settings and
 * report changes in either of them through IsModified.
 */
using System;

using System.Xml.Serialization;
using Taldetec.Api.Common.Communication;

namespace Taldetec.Api.Plugins
{
	/// <summary>
	/// Defines serializable device settings
	/// </summary>
	[Serializable]
    [XmlInclude(typeof(CommunicationChannelList))]
	public class DeviceSettings : PluginSettings
	{
		public override bool IsModified
		{
			get
			{
                var result = base.IsModified;
                // If the base flag is already set, the channel list is not consulted.
                if (!result && CommunicationChannels != null)
                {
                    result = CommunicationChannels.IsModified;
                }
                return result;
			}
			set
			{
				// Only the base flag is written, so setting false still reads back true while the
				// channel list reports changes.
				base.IsModified = value;
			}
		}

		private readonly CommunicationChannelList _communicationChannels = new CommunicationChannelList();

		public CommunicationChannelList CommunicationChannels
		{
			get{return _communicationChannels;}
		}

        public override string GetTranslatedName(string name_)
        {
            // Names are returned unchanged.
            return name_;
        }
	}

}
