namespace Taldetec.Calratro.Oem.Properties {
    /// <summary>
    /// The OEM settings of the program (colours, font, folder names) with their default values;
    /// read through Taldetec.Api.Oem.OemSettings and the presentation's OEM adapter.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font AppFont
        {
            get
            {
                return ((global::System.Drawing.Font)(this["AppFont"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color TextStandardColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextStandardColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 84, 147")]
        public global::System.Drawing.Color TextHeaderColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextHeaderColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 84, 147")]
        public global::System.Drawing.Color TextTitleColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextTitleColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color TextDisabledColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextDisabledColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 0, 0")]
        public global::System.Drawing.Color TextWarningColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextWarningColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color FormBaseColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["FormBaseColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("230, 236, 244")]
        public global::System.Drawing.Color FormHeaderColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["FormHeaderColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("230, 236, 244")]
        public global::System.Drawing.Color FormFooterColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["FormFooterColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 84, 147")]
        public global::System.Drawing.Color MainFormHeaderColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["MainFormHeaderColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 192")]
        public global::System.Drawing.Color ModifiedColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["ModifiedColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color ProgramNameColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["ProgramNameColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 84, 147")]
        public global::System.Drawing.Color SplashscreenTitleColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["SplashscreenTitleColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 192, 192")]
        public global::System.Drawing.Color StatusErrorColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["StatusErrorColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 255, 192")]
        public global::System.Drawing.Color StatusSuccessfulColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["StatusSuccessfulColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 224, 160")]
        public global::System.Drawing.Color StatusWarningColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["StatusWarningColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Taldetec")]
        public string ProgramBaseDirname
        {
            get
            {
                return ((string)(this["ProgramBaseDirname"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Calratro")]
        public string ProgramDataName
        {
            get
            {
                return ((string)(this["ProgramDataName"]));
            }
        }
    }
}
