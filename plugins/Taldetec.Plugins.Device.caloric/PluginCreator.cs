/*
 * Registers the caloric device plugin with the host and answers its questions about the plugin.
 * Identity values are constants: Id 4, names, version and help file. Device support is decided by
 * parsing a numeric ID into AlbatrosIdCaloric and asking the caloric device memory table. Session,
 * notification sink and language questions are forwarded to the DeviceStaticData singleton, so
 * every PluginCreator shares one session. OEM names, icon, image and OEM list are fetched lazily
 * from the OEM singletons, keyed by Id, and kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.DataItems;
using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;
using Taldetec.Api.Gui.Common;
using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
using Taldetec.Api.Language;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Memory;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Language;
using Taldetec.Presentation;
using Taldetec.Api.Core;
using Taldetec.Presentation.Builder.Factories;
using Taldetec.Presentation.Oem;
using System.Windows.Forms;


namespace Taldetec.Plugins.Device.caloric
{
//--------------------------------------------------------------------------------------------------
[PluginAttribute("obrito")]
public class PluginCreator : DeviceComponent, IPluginLanguages
{
    /// <summary>
    /// Used by IsAvailable to log the unsupported-language warning.
    /// </summary>
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(PluginCreator));
    /// <summary>
    /// Caloric memory table, taken once when the plugin object is built; IsDeviceSupported asks it
    /// whether a parsed ID is a known device.
    /// </summary>
    private readonly DeviceMemoryCaloric _deviceMemory = DeviceMemoryS<DeviceMemoryCaloric>.GetInst();

    /// <summary>
    /// Caches for the OEM name properties below; null or empty means the lookup has not yet
    /// returned a value.
    /// </summary>
    private string _oemSetName;
    private string _oemDataName;
    private string _oemObrito5;
    private string _oemObrito5p5;


    /// <summary>
    /// Stays null until GetSupportedAlbatrosIdOEMs gets a non-null list.
    /// </summary>
    private IList<EOEM> _supportedAlbatrosIdOEMs;

    private Icon  _oemDataIcon;
    private Image _oemDataImage;

    //------------------------------------------------------------------------------------------------
    public override Form GetPluginForm(object presenter_)
    {
        IBasePresenter presenter = presenter_ as IBasePresenter;

        // Any object that is not an IBasePresenter gives no form.
        if (presenter == null)
            return null;

        // The presenter's view counts only if it is a Form; a view of any other type is treated as
        // no view.
        Form view = presenter.View as Form;

        // A presenter without a Form view is disposed here, because the caller gets null back and
        // cannot release it.
        if (view != null)
            presenter.RunBuildProcess();
        else
            presenter.Dispose();

        // This is the built form, or null after the presenter was disposed.
        return view;
    }
    //------------------------------------------------------------------------------------------------
    public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_)
    {
        // The builder reads the new-device command to decide which device mask to create.
        DeviceMaskBuilder maskBuilder = new DeviceMaskBuilder(ndc_);

        // The created presenter is not returned; it goes back to the caller through the command's
        // Presenter property.
        ndc_.Presenter = maskBuilder.CreateDeviceMask();
    }
    //------------------------------------------------------------------------------------------------
    public override void Shutdown()
    {
        // Shuts down the shared session held by DeviceStaticData, not a session owned by this
        // object.
        DevSession.Shutdown();
    }
    //------------------------------------------------------------------------------------------------
    public override int Id
    {
        // This must equal DeviceSessionObrito.PluginId (4). The OEM lookups below are keyed by
        // this value.
        get { return 4;}
    }

    public override bool IsAvailable
    {
        get
        {
            // The plugin is reported as unavailable, with a warning, when the current UI culture
            // is not among the supported languages. This check runs again on every read.
            IList<System.Globalization.CultureInfo> supportedCultures  = GetSupportedLanguages();
            System.Globalization.CultureInfo         currentCultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

            // Compares the current UI culture with the plugin's list; the list comes from
            // DeviceStaticData through GetSupportedLanguages.
            bool isSupportedLang = LanguageManager .IsSupportedLang(supportedCultures, currentCultureInfo);

            if (!isSupportedLang)
            {
                // The arguments fill the placeholders in order: plugin description, Id and culture
                // name, for example "Plugin for obrito devices", 4 and the culture name.
                _log.WarnFormat("Plugin '{0}' (Id={1}) unterstützt die Sprache '{2}' nicht!"
                               ,Description, Id, currentCultureInfo.Name);
            }

            return isSupportedLang;
        }
    }

    public override string            DeviceName        { get { return "obrito";       } }
    public override string            Description       { get { return "Plugin for obrito devices"; } }
    /// <summary>
    /// Reuses Description, so both properties always return the same text.
    /// </summary>
    public override string            DeviceDescription { get { return Description; } }
    public override int               DeviceVersion     { get { return 256; } }
    [System.ComponentModel.ReadOnly(true)]
    public override DeviceSession     DevSession        { get { return Singleton<DeviceStaticData>.Inst.DevSession; } }
    /// <summary>
    /// Reads and writes go to the shared session, so the sink set here is the one
    /// DeviceStaticData.CheckModifyDeviceSetttins uses to send changed settings.
    /// </summary>
    public override IActionNotification ActionNotification
    {
        get { return DevSession.ActionNotification;    }
        set { DevSession.ActionNotification = value;   }
    }

    public override string HelpFileName     => "Q_obrito.chm";
    /// <summary>
    /// This is a flag combination of several Keys values rather than one key.
    /// </summary>
    public override Keys DeviceShortKey     => Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control;
    //--------------------------------------------------------------------------------------------------
    public override bool IsDeviceSupported (ulong albatrosIdNum_)
    {
        bool            isSupported         = false;
        // Builds the caloric view of the raw ID number; validity and family are checked on this
        // object before any table lookup.
        AlbatrosIdCaloric    albatrosIdObrito   = new AlbatrosIdCaloric(albatrosIdNum_);

        // The memory table is asked only for IDs that are valid and belong to this device family.
        if (albatrosIdObrito.IsValid && albatrosIdObrito.IsCaloric())
        {
            // Valid caloric IDs still count as unsupported unless the memory table knows the
            // device.
            isSupported = _deviceMemory.IsSupportedDevice(albatrosIdObrito);
        }

        // Stays false for invalid IDs and for IDs of other families.
        return isSupported;
    }
    //--------------------------------------------------------------------------------------------------
    public AlbatrosIdCaloric GetDeviceAlbatrosIdObrito(ulong albatrosIdNum_ = 0)
    {
        // No validation happens here; an ID of 0, the default, still yields an object, and callers
        // check IsValid themselves.
        AlbatrosIdCaloric albatrosIdObrito = new AlbatrosIdCaloric(albatrosIdNum_);
        return albatrosIdObrito;
    }
    //--------------------------------------------------------------------------------------------------
    public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0)
    {
        // Satisfies the base signature while returning the caloric subtype built by the typed
        // helper above.
        AlbatrosIdCaloric albatrosIdObrito = GetDeviceAlbatrosIdObrito(albatrosIdNum_);
        return albatrosIdObrito;
    }
    //------------------------------------------------------------------------------------------------
    public bool IsLanguageSupported(System.Globalization.CultureInfo ci_)
    {
        // DeviceStaticData counts a culture as supported when the language manager finds a
        // matching culture for it.
        bool isLanguageSupported = Singleton<DeviceStaticData>.Inst.IsLanguageSupported(ci_);
        return isLanguageSupported;
    }
    //------------------------------------------------------------------------------------------------
    public IList<System.Globalization.CultureInfo> GetSupportedLanguages()
    {
        // This is the same list IsAvailable compares with the current UI culture.
        IList<System.Globalization.CultureInfo> cultures = Singleton<DeviceStaticData>.Inst.GetSupportedLanguages();        
        return cultures;
    }

    //--------------------------------------------------------------------------------------------------
    public override String OemSetName
    {
        get
        {
            // The value is cached lazily. A null or empty result is not cached, so the lookup runs
            // again on the next read.
            if (string.IsNullOrEmpty(_oemSetName))
            {
                // The set name comes from OemSettings, while OemDataName below asks OemData; both
                // lookups use Id.
                _oemSetName = OemSettings.GetOemPluginName(Id);
            }
            return _oemSetName;
        }
    }

    //--------------------------------------------------------------------------------------------------
    public override String OemDataName
    {
        get
        {
            if (string.IsNullOrEmpty(_oemDataName))
            {
                // A null or empty name from OemData is returned but not kept, so it is asked for
                // again next time.
                _oemDataName = Singleton<OemData> .Inst.GetPluginName(Id);
            }
            return _oemDataName;
        }
    }
    //--------------------------------------------------------------------------------------------------
    private string OemObrito5
    {
        get
        {
            if (string.IsNullOrEmpty(_oemObrito5))
            {
                // Unlike the Id-keyed lookups, these two OEM names take no plugin key.
                _oemObrito5 = Singleton<OemData>.Inst.OemCaloric5();
            }
            return _oemObrito5;
        }
    }
    //--------------------------------------------------------------------------------------------------
    private string OemObrito5p5
    {
        get
        {
            if (string.IsNullOrEmpty(_oemObrito5p5))
            {
                _oemObrito5p5 = Singleton<OemData>.Inst.OemCaloric5p5();
            }
            return _oemObrito5p5;
        }
    }
    //--------------------------------------------------------------------------------------------------
    public override String OemDeviceName(ulong albatrosId_)
    {
        // Starting from an empty string keeps the early returns from ever giving null.
        string deviceName = String.Empty;

        // An ID of zero or an ID of another device family gives an empty name, never null.
        if (albatrosId_ == 0)
        {
            return deviceName;
        }

        AlbatrosIdCaloric albatrosId = new AlbatrosIdCaloric(albatrosId_);
        if (!albatrosId.IsCaloric())
        {
            return deviceName;
        }

        // Any ID in this family that is not 5p5 gets the Obrito5 name.
        if (albatrosId.IsCaloric5p5())
        {
            // The 5p5 check runs only after IsCaloric has passed, so an ID that is not caloric
            // never reaches this test.
            deviceName = OemObrito5p5;
        }
        else
        {
            deviceName = OemObrito5;
        }
        return deviceName;
    }
    //--------------------------------------------------------------------------------------------------
    public override Icon OemDataIcon
    {
        get
        {
            // Only a non-null icon is cached. A null result triggers a new lookup on every read.
            // The image and OEM list below follow the same rule.
            if (_oemDataIcon == null)
            {
                // Keyed by the plugin Id, like the image and the OEM list.
                _oemDataIcon = Singleton<OemData>.Inst.GetPluginIcon(Id);
            }
            return _oemDataIcon;
        }
    }

    //--------------------------------------------------------------------------------------------------
    public override Image OemDataImage
    {
        get
        {
            if (_oemDataImage == null)
            {
                _oemDataImage = Singleton<OemData>.Inst.GetPluginImage(Id);
            }
            return _oemDataImage;
        }
    }

    //--------------------------------------------------------------------------------------------------
    public override IList<EOEM> GetSupportedAlbatrosIdOEMs()
    {
        if (_supportedAlbatrosIdOEMs == null)
        {
            _supportedAlbatrosIdOEMs = Singleton<OemData>.Inst.GetSupportedAlbatrosIdOEMs(Id);
        }
        // After the first non-null result, every call returns the same list object that the field
        // holds.
        return _supportedAlbatrosIdOEMs;
    }

    //--------------------------------------------------------------------------------------------------
}

}
