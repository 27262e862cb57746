/*
 * Persists a ProgramSettings object as name/value text records in a connected ISettingsDataStore,
 * and rebuilds it from those records using reflection over its public properties. A store must be
 * connected through ConnectInterface before saving or reading, because both methods use it without
 * a check; SelfTest reports whether one is connected. Saving turns every property without a
 * ReadOnlyAttribute into a record and then replaces the stored records, restoring the previous
 * ones if that fails. Reading maps each record back onto the property with the same name,
 * converting the text for string, bool, int and EDeviceIconSize properties.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Taldetec.Api;
using Taldetec.Api.Exception;
using Taldetec.Api.Settings;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Settings.Interfaces;
using Taldetec.Api.Logging;

namespace Taldetec.Settings.Data.Access
{
    using Exception = System.Exception;
    public class SettingsDataAccessManager : Singleton<SettingsDataAccessManager>, ISingletonInit, IArchitecture, ISettings
    {
        /// <summary>
        /// Null until ConnectInterface is given a store; saving and reading depend on it being set.
        /// </summary>
        private ISettingsDataStore _settingsDataStore = null;

        public SettingsDataAccessManager() 
        {
            SelfTestErrMsg = string.Empty;
        }


        public void InitInstance()
        {

        }

        void ISingletonInit.InitInstance()
        {

        }

        public string SelfTestErrMsg
        {
            get;
            private set;
        }

        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            // Passes exactly when a store is connected, and SelfTestErrMsg stays empty whatever
            // the result.
            bool testOk = _settingsDataStore != null;
            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(testOk), "");

            return testOk;
        }

        public void ConnectInterface(ISettingsDataStore component_)
        {
            // A null argument is ignored, so any store already connected stays in place.
            if (component_ != null)
            {
                _settingsDataStore = component_;
            }
        }

        /// <summary>
        /// Save Settings
        /// </summary>
        public void SaveProgramSettings(ProgramSettings settings_)
        {
            // start save
            List<ProgramSettingsDb> programSettingsDb = new List<ProgramSettingsDb>();
            // Stays null until the store's current records have been fetched, so a failure while
            // reading properties leaves the store untouched and triggers no restore.
            IList<ProgramSettingsDb> previousSettings = null;

            Type type = settings_.GetType();
            PropertyInfo[] properties = type.GetProperties();

            try
            {
                foreach (PropertyInfo property in properties)
                {
                    // check readonly attribute
                    object[] readOnlyAttributes = property.GetCustomAttributes(typeof(System.ComponentModel.ReadOnlyAttribute), false);
                    // Only the attribute's presence counts, so a property marked ReadOnly(false)
                    // is also skipped; passing false means inherited attributes are not looked up.
                    if (readOnlyAttributes.Length > 0)
                    {
                        continue;
                    }

                    try
                    {
                        ProgramSettingsDb programSettingDb = new ProgramSettingsDb();
                        object value = property.GetValue(settings_, null);
                        // Null is stored as an empty string, so a null string property reads back
                        // as "".
                        if (value == null)
                        {
                            programSettingDb.Value = string.Empty;
                        }
                        else
                        {
                            // For example, a bool true is saved as "True" and
                            // EDeviceIconSize.LARGE as "LARGE", the forms that Convert.ToBoolean
                            // and Enum.Parse accept on read.
                            programSettingDb.Value = value.ToString();
                        }

                        programSettingDb.Name = property.Name;
                        programSettingDb.Description = string.Empty;
                        programSettingsDb.Add(programSettingDb);

                    }
                    catch (Exception internalException_)
                    {
                        // Any per-property failure, including a getter throwing,
                        // ends the whole save; the outer catch wraps this exception a second time.
                        throw new TaldetecSettingsSaveFailedException(internalException_, "SaveProgramSettings", "SaveProgramSettings");
                    }
                }

                // Stored records are replaced only after every value has been read.
                previousSettings = _settingsDataStore.GetSettings();
                // Old records are captured, all of them are deleted, and then each new record is
                // written; a failure partway through leaves a partial set, which the catch
                // replaces with the captured records.
                _settingsDataStore.DeleteSettings();
                _settingsDataStore.OpenDb();
                foreach (ProgramSettingsDb programSettingDb in programSettingsDb)
                {
                    _settingsDataStore.SaveEx(programSettingDb);
                }
            }
            catch (Exception exception_)
            {
                if (previousSettings != null)
                {
                    RestoreSettings(previousSettings);
                }
                throw new TaldetecSettingsSaveFailedException(exception_, "SaveProgramSettings", "SaveProgramSettings");
            }
            finally
            {
                // Runs on every path, including after a restore and when the failure happened
                // before OpenDb.
                _settingsDataStore.CloseDb();
            }
        }

        /// <summary>
        /// Deletes whatever was written and saves each captured record again. Any exception here is
        /// swallowed, so the caller goes on to throw the original failure.
        /// </summary>
        private void RestoreSettings(IList<ProgramSettingsDb> previousSettings_)
        {
            try
            {
                _settingsDataStore.DeleteSettings();
                foreach (ProgramSettingsDb setting in previousSettings_)
                {
                    _settingsDataStore.SaveEx(setting);
                }
            }
            catch (Exception)
            {
                // the original save failure is reported by the caller
            }
        }

        /// <summary>
        /// Read Settings
        /// </summary>
        public ProgramSettings ReadProgramSettings()
        {
            ProgramSettings settings = new ProgramSettings();
            IList<ProgramSettingsDb> result = _settingsDataStore.GetSettings();
            Type type = settings.GetType();

            // read all names/values from db
            foreach (ProgramSettingsDb setting in result)
            {
                // Records whose name matches no public property are skipped without error.
                PropertyInfo propInfo = type.GetProperty(setting.Name);
                if (propInfo != null)
                {
                    // Only these four property types are filled; records for properties of any
                    // other type are ignored on read.
                    if (propInfo.PropertyType == typeof(System.String))
                    {
                        propInfo.SetValue(settings, setting.Value, null);
                    }
                    else if (propInfo.PropertyType == typeof(System.Boolean))
                    {
                        propInfo.SetValue(settings, Convert.ToBoolean(setting.Value), null);
                    }
                    else if (propInfo.PropertyType == typeof(System.Int32))
                    {
                        // A failed bool or int conversion is not caught, unlike the enum case, so
                        // it ends the read; for example, an int saved as "" makes Convert.ToInt32
                        // throw FormatException.
                        propInfo.SetValue(settings, Convert.ToInt32(setting.Value), null);
                    }
                    else if (propInfo.PropertyType == typeof(EDeviceIconSize))
                    {
                        // Fallback used when the stored text is not a valid name or number for the
                        // enum.
                        EDeviceIconSize value_ = EDeviceIconSize.LARGE;

                        try
                        {
                            try
                            {
                                // Parse the string that is referencing to an enum
                                value_ = (EDeviceIconSize)Enum.Parse(typeof(EDeviceIconSize), setting.Value);
                            }
                            catch
                            {
                                //ignore           
                            }
                        }
                        finally
                        {
                            // Because this runs in finally, the property always gets either the
                            // parsed value or LARGE.
                            propInfo.SetValue(settings, value_, null);
                        }
                    }
                }
            }

            // Properties with no stored record keep the values the ProgramSettings constructor
            // gave them.
            return settings;
        }
    }
}
