/*
 * Singleton that owns one DeviceSessionObrito and the plugin's PluginDeviceSettings, and answers
 * language queries. InitInstance, from ISingletonInit, initialises the owned session.
 * CheckModifyDeviceSetttins serialises modified settings to XML and sends them as a SetSetting
 * action through the session's ActionNotification.
 */
using System.Collections.Generic;
using System.Globalization;

using Taldetec.Api;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Common.Data;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.caloric.Memory;
using Taldetec.Api.Plugins;

namespace Taldetec.Plugins.Device.caloric
{
//--------------------------------------------------------------------------------------------------
public class DeviceStaticData : Singleton<DeviceStaticData>, ISingletonInit
{
    /// <summary>
    /// Built with no forward data; if no other DeviceSessionObrito exists yet, this one becomes the
    /// static root session.
    /// </summary>
    private readonly DeviceSession      _devSession             = new DeviceSessionObrito(null);
    private          PluginDeviceSettings _pluginDeviceSettings   = new PluginDeviceSettings();

    public DeviceSession      DevSession          { get { return _devSession;             } }
    public PluginDeviceSettings PluginDeviceSettings{ get { return _pluginDeviceSettings;   } }

    public void CheckModifyDeviceSetttins()
    {
        // Nothing is sent unless the settings object exists and reports a change.
        if (_pluginDeviceSettings != null && _pluginDeviceSettings.IsModified)
        {
            string propertiesXml = string.Empty;

            // StoreSoap fills propertiesXml through the ref parameter, replacing the empty
            // starting value.
            _pluginDeviceSettings.StoreSoap(ref propertiesXml);

            // Without a notification target the XML is built but never sent.
            if (DevSession != null && DevSession.ActionNotification != null)
            {
                DataReadyEventArgs dataReadyEventArgs = new StringDataReadyEventArgs(EAction.SetSetting, propertiesXml);
                _devSession.ActionNotification.DataReady(_devSession.PluginId, dataReadyEventArgs);
            }
        }
    }
    //--------------------------------------------------------------------------------------------------
    public IList<CultureInfo> GetSupportedLanguages()
    {
        IList<CultureInfo> cultures = ml.Inst.GetSupportedCultures();
        return cultures;
    }

    //--------------------------------------------------------------------------------------------------
    public void InitInstance()
    {
        _devSession.Init();
    }
    //--------------------------------------------------------------------------------------------------
    public bool IsLanguageSupported(CultureInfo cultureInfo_)
    {
        // An unsupported culture yields null here, which becomes false.
        CultureInfo cultureInfo = ml.Inst.GetSupportedCulture(cultureInfo_);

        return cultureInfo != null;
    }
}

}
