/*
 * Plugin device settings that store through the base DeviceSettings and then clear the modified
 * flag. GetTranslatedName returns the given name unchanged.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Plugins;

namespace Taldetec.Plugins.Common.Data
{
    [Serializable]
    public class PluginDeviceSettings
        : DeviceSettings
    {
        /// <summary>
        /// stores the settings and resets the modified flag
        /// </summary>
        /// <param name="storage_"></param>
        public override void StoreSoap(ref string storage_)
        {
            try
            {
                base.StoreSoap(ref storage_);
                // Reached only when base storage returns without throwing; if it throws, the catch
                // discards the exception and IsModified keeps its previous value.
                this.IsModified = false;
            }
            catch
            {
            }
        }

        public override string GetTranslatedName(string name_)
        {
            return name_;
        }
    }
}
