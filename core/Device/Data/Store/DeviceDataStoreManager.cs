/*
 * Keeps one device database open for the whole process. It falls back to the default device
 * database when creating or opening another file fails, or when a caller needs a database and none
 * is open. Switching files closes the current database, calls DeviceDatabase.Create with the
 * shared password, and records the file in _actualDbPathname, which later rename and delete calls
 * act on. Failures are written to the protocol and may become message boxes through
 * ShowErrorDialog. They can end in a switch to the default file, a renamed file, or the process
 * exiting. The device read and save methods open a database through GetDb and then hand the work
 * to that database's DeviceDao.
 */
namespace Taldetec.Device.Data.Store
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Taldetec.Api;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.Database;
    using Taldetec.Api.Database.BusinessObjects;
    using Taldetec.Api.Database.Exception;
    using Taldetec.Api.Device.BusinessObjects;
    using Taldetec.Api.Device.Interfaces;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Exception.BusinessObjects;
    using Taldetec.Api.Gui;
    using Taldetec.Api.Logging;
    using Taldetec.Api.MultiLang;
    using Taldetec.Api.Oem;
    using Taldetec.Api.Tools;
    using Taldetec.Device.Data.Store.DeviceDb;
    using ml = Taldetec.Api.ml;

    /// <summary>
    /// Holds at most one open DeviceDatabase in Db. Any reference taken from Db or GetDb is
    /// disposed when a later call closes or switches the database.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
        Justification = "need that much classes for that logic"
    )]
    public class DeviceDataStoreManager : Singleton<DeviceDataStoreManager>, ISingletonInit, IDeviceDataStore, IDeviceDatabase, IArchitecture
    {
        /// <summary>
        /// Decrypted once when the type is first used and passed to every DeviceDatabase.Create
        /// call here, so the default file and all other files get the same password.
        /// </summary>
        private static readonly string _dbPassword = Crypto.ActionDecrypt("{B5DD5A57-41B4-4c31-A754-95C0EFAF4FD9}");
        /// <summary>
        /// OpenDatabase uses this path when no path is given, and ActivateDefaultDb always creates
        /// from it.
        /// </summary>
        private static readonly string DefaultDevDbPath = DatabaseUtilities.GetDBDeviceDataFolderWithName("Default.devices");
        /// <summary>
        /// Its FullName is the normalized form that IsDefaultDevDb compares against and
        /// GetDefaultDbPath returns.
        /// </summary>
        private static readonly FileInfo DefaultDevDbFileInfo = new FileInfo(DefaultDevDbPath);

        /// <summary>
        /// Path of the file last created, opened, activated or renamed to. CloseDatabase leaves it
        /// unchanged, so RenameDatabase and DeleteDatabase still act on the last file after a
        /// close.
        /// </summary>
        private        string _actualDbPathname;
        /// <summary>
        /// Set by the ISingletonInit initialisation and only read by SelfTest; it stays false until
        /// that initialisation runs.
        /// </summary>
        private bool   _selfTest = false;

        public DeviceDataStoreManager()
        {
            this._actualDbPathname = String.Empty;
            this.SelfTestErrMsg = String.Empty;
        }

        /// <summary>
        /// Null after CloseDatabase and until a create, open or default activation succeeds.
        /// </summary>
        public DeviceDatabase Db { get; private set; }

        /// <summary>
        /// A call through the ISingletonInit interface reaches the explicit implementation below,
        /// not this empty method.
        /// </summary>
        public void InitInstance()
        {
        }

        void ISingletonInit.InitInstance()
        {
            try
            {
                this._selfTest = true;
            }
            catch (Exception exc2)
            {
                this._selfTest = false;
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc2);
                throw;
            }
        }

        public string SelfTestErrMsg { get; private set; }

        /// <summary>
        /// Clears the error text, logs the flag as text and returns it; no check is run again here.
        /// </summary>
        public bool SelfTest()
        {
            this.SelfTestErrMsg = String.Empty;
            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(this._selfTest));
            return (this._selfTest);
        }

        /// <summary>
        /// Deletes whatever file is at dbPath_ and creates a new database there. If the database
        /// layer fails on a non-default path, the dialog offers only OK and the default database is
        /// activated, returning its file name. If it fails on the default path itself, Yes renames
        /// the file and returns null, and No exits the process. Other Taldetec exceptions switch to
        /// the default unless dbPath_ is the default, then are rethrown. Any other exception is
        /// wrapped in TaldetecDatabaseCreateFailedException.
        /// </summary>
        public string CreateDatabase(string dbPath_)
        {
            string retPath = String.Empty;

            // Closing first releases the current file, which may be dbPath_ itself, before it is
            // deleted.
            CloseDatabase();
            Utils.FileDelete(dbPath_);
            try
            {
                this.Db = DeviceDatabase.Create(dbPath_, _dbPassword);
                // The result is the file name reported by the new database, while
                // _actualDbPathname keeps the path as it was passed.
                retPath = this.Db.DBFileName;
                this._actualDbPathname = dbPath_;
            }
            catch (TaldetecDatabaseBaseException dbExc1)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc1);
                TaldetecDatabaseCreateFailedException exc2 = new TaldetecDatabaseCreateFailedException(dbExc1, dbPath_);
                // ShowErrorDialog returns true only for a non-default path. Passing false makes a
                // failure of this fallback throw out of the catch block instead of showing a
                // second dialog.
                if (this.ShowErrorDialog(exc2))
                {
                    retPath = this.ActivateDefaultDb(false);
                }
                else
                {
                    retPath = null;
                }
            }
            catch (TaldetecBaseException dbExc2)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc2);
                // A failing default path is not retried against itself.
                if (!IsDefaultDevDb(dbPath_))
                {
                    retPath = this.ActivateDefaultDb();
                }
                throw;
            }
            catch (Exception exc3)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc3);
                // For a non-default path the box has only OK and returns true, so the default is
                // activated before the wrapped exception is thrown.
                if (this.ShowErrorDialog(exc3, dbPath_))
                {
                    retPath = this.ActivateDefaultDb(false);
                }
                throw new TaldetecDatabaseCreateFailedException(exc3, dbPath_);
            }

            return (retPath);
        }

        /// <summary>
        /// Takes the path and the caption from the exception itself; a null exception shows nothing
        /// and returns false.
        /// </summary>
        private bool ShowErrorDialog(TaldetecDatabaseBaseException dbExc_)
        {
            if (dbExc_ == null)
            {
                return (false);
            }

            string captionText = dbExc_.CaptionText;
            string dbPath = dbExc_.DbPath;
            return (this.ShowErrorDialog(dbExc_, dbPath, captionText));
        }

        /// <summary>
        /// Returns whether the caller may fall back to the default database. For any other file the
        /// box shows only OK and the result is true. For the default file the rename question is
        /// added with Yes and No. Yes moves the file to a free _old name and returns false, and No
        /// logs and exits with code 1.
        /// </summary>
        private bool ShowErrorDialog(Exception exc_, string dbPath_, string msgTitle_ = null)
        {
            bool defFileOpenError = false;

            if (!String.IsNullOrWhiteSpace(dbPath_) && IsDefaultDevDb(dbPath_))
            {
                defFileOpenError = true;
            }
            string  msgText    = this.BuildMessageText(exc_);
            MessageBoxButtons msgButton;
            if (defFileOpenError)
            {
                msgButton  =  MessageBoxButtons.YesNo;
                msgText    += this.BuildMessageTextForRename();
            }
            else
            {
                msgButton = MessageBoxButtons.OK;
            }

            if (String.IsNullOrEmpty(msgTitle_))
            {
                // Without a caption from the exception, the short product name is used.
                msgTitle_ = OemSettings.ProductNameShort;
            }
            DialogResult res = TaldetecMsgBox.Show(msgText, msgTitle_, msgButton, MessageBoxIcon.Warning);
            if (res == DialogResult.Yes)
            {
                this.RenameDbFileToOld(dbPath_);
                // Pending window messages from the rename dialogs are processed before control
                // returns to the caller.
                Application.DoEvents();
            }
            else if (res == DialogResult.No)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), OemSettings.ProductNameShort);
                Environment.Exit(1);
            }
            // Even after a successful rename the default-file case returns false, so callers set
            // their result to null instead of activating the default again.
            if (defFileOpenError)
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Uses a nested database exception when there is one. For a Taldetec exception the text is
        /// its MessageTextId, and the nested exception comes from DotNetException. For any other
        /// exception the text is Message, followed by the inner exception's message unless the
        /// inner one is a database exception, whose MessageTextId is appended instead. The effect
        /// placeholder values of both exceptions follow, one per line.
        /// </summary>
        private string BuildMessageText(Exception exc_)
        {
            string                     msg;
            TaldetecBaseException          baseExc   = exc_ as TaldetecBaseException;
            TaldetecDatabaseBaseException  dbBase1   = null;

            if (baseExc != null)
            {
                dbBase1 = baseExc.DotNetException as TaldetecDatabaseBaseException;
                msg     = baseExc.MessageTextId;
            }
            else
            {
                msg = exc_.Message;
                if (exc_.InnerException != null)
                {
                    dbBase1 = exc_.InnerException as TaldetecDatabaseBaseException;
                    if (dbBase1 == null)
                    {
                        msg += Environment.NewLine;
                        msg += exc_.InnerException.Message;
                    }
                }
            }
            if (dbBase1 != null)
            {
                msg  += Environment.NewLine;
                msg  =  msg + dbBase1.MessageTextId + Environment.NewLine;
            }
            if ((baseExc != null) && (baseExc.PlaceHolderEffect.Count > 0))
            {
                msg += Environment.NewLine;
                foreach (EffectTextPlaceholder item in baseExc.PlaceHolderEffect)
                {
                    msg = msg + item.Value + Environment.NewLine;
                }
            }
            if ((dbBase1 != null) && (dbBase1.PlaceHolderEffect.Count > 0))
            {
                msg += Environment.NewLine;
                foreach (EffectTextPlaceholder item in dbBase1.PlaceHolderEffect)
                {
                    msg = msg + item.Value + Environment.NewLine;
                }
            }
            return (msg);
        }

        /// <summary>
        /// Added only when the failing file is the default database, matching the Yes/No buttons
        /// chosen there.
        /// </summary>
        private string BuildMessageTextForRename()
        {
            string msg = Environment.NewLine +
                        MultiLangBase<ml>.ml_string(546, "Shall a new device database be created and the incompatible file be renamed (Yes)?{99}Or shall the incompatible file be kept and the program be closed (No)?");
            return (msg);
        }

        /// <summary>
        /// Tells the user the new name only when the move succeeded; otherwise nothing is shown.
        /// </summary>
        private void RenameDbFileToOld(string filepathDb_)
        {
            string bakPath = this.GetFilepathForBakFile(filepathDb_);
            if (this.RenameDbFile(filepathDb_, bakPath))
            {
                string info = MultiLangBase<ml>.ml_string(550, "Database file renamed to '{0}'");
                info = String.Format(info, bakPath);
                TaldetecMsgBox.Show(info, filepathDb_, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds an unused backup name in the same folder. Example: for D:\Data\Default.devices it
        /// tries Default_old.devices, then Default_old01.devices, Default_old02.devices and so on,
        /// with at least two digits.
        /// </summary>
        private string GetFilepathForBakFile(string filepathDb_)
        {
            string dbFilePath;
            FileInfo curFi = new FileInfo(filepathDb_);
            dbFilePath = Path.GetFileNameWithoutExtension(filepathDb_);
            // Without a folder, or when the name without extension is empty, no folder is prefixed
            // and the result is relative to the current directory.
            if (!String.IsNullOrWhiteSpace(curFi.DirectoryName) && !String.IsNullOrWhiteSpace(dbFilePath))
            {
                dbFilePath = Path.Combine(curFi.DirectoryName, dbFilePath);
            }
            dbFilePath += "_old";

            int i = 0;
            String path = dbFilePath + curFi.Extension;
            while (File.Exists(path))
            {
                i++;
                path = String.Format("{0}{1:D2}{2}", dbFilePath, i, curFi.Extension);
            }
            dbFilePath = path;

            return (dbFilePath);
        }

        /// <summary>
        /// Opens the file without deleting it first, and passes Create an extra true argument that
        /// CreateDatabase does not pass. A blank path means the default database. The result is
        /// dbPath_ as given, the default file name after a fallback, or null when the default file
        /// itself fails and the user picks Yes.
        /// </summary>
        public string OpenDatabase(string dbPath_ = null)
        {
            if (String.IsNullOrWhiteSpace(dbPath_))
            {
                dbPath_ = DefaultDevDbPath;
            }
            string retPath = String.Empty;

            CloseDatabase();
            try
            {
                this.Db = DeviceDatabase.Create(dbPath_, _dbPassword, true);
                retPath = dbPath_;
                this._actualDbPathname = dbPath_;
            }
            catch (TaldetecDatabaseBaseException dbExc1)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc1);
                TaldetecDatabaseOpenFailedException exc2 = new TaldetecDatabaseOpenFailedException(dbExc1, dbPath_);
                if (this.ShowErrorDialog(exc2))
                {
                    retPath = this.ActivateDefaultDb(false);
                }
                else
                {
                    retPath = null;
                }
            }
            catch (TaldetecBaseException dbExc2)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc2);
                if (!IsDefaultDevDb(dbPath_))
                {
                    retPath = this.ActivateDefaultDb();
                }
                throw;
            }
            catch (Exception exc3)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc3);
                // Unlike CreateDatabase, an unexpected exception switches to the default straight
                // away, with the error dialog of ActivateDefaultDb enabled.
                if (!IsDefaultDevDb(dbPath_))
                {
                    retPath = this.ActivateDefaultDb();
                }
                throw new TaldetecDatabaseOpenFailedException(exc3, dbPath_);
            }

            return (retPath);
        }

        /// <summary>
        /// With the error dialog enabled, a database failure while activating the default returns
        /// null instead of throwing.
        /// </summary>
        public string CloseActDbOpenDefDb()
        {
            string path = String.Empty;
            this.CloseDatabase();
            path = this.ActivateDefaultDb(true);
            return (path);
        }

        /// <summary>
        /// Renames the current file to dbPath_ and reopens it under the new name. A blank or
        /// missing source, or a failed move, throws a rename exception. Every failure, including
        /// that one, passes through the catch below and is wrapped again with dbPath_.
        /// </summary>
        public string RenameDatabase(string dbPath_)
        {
            this.CloseDatabase();
            try
            {
                if (!this.RenameDbFile(this._actualDbPathname, dbPath_))
                {
                    throw new TaldetecDatabaseRenameFailedException(this._actualDbPathname);
                }
                System.Threading.Thread.Sleep(10);
                // Up to 11 attempts (i from 0 to 10), pausing 10 ms after each failure; the
                // failure at i = 10 is rethrown.
                for (int i = 0; i < 11; i++)
                {
                    try
                    {
                        dbPath_ = this.OpenDatabase(dbPath_);
                        break;
                    }
                    catch (Exception exc2)
                    {
                        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc2);
                        System.Threading.Thread.Sleep(10);
                        if (i == 10)
                        {
                            throw;
                        }
                    }
                }

                // Takes what OpenDatabase returned, which is the default file name after a
                // fallback, or null.
                this._actualDbPathname = dbPath_;
            }
            catch (Exception exc)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc);

                throw new TaldetecDatabaseRenameFailedException(exc, dbPath_);
            }

            return (this._actualDbPathname);
        }

        /// <summary>
        /// Deletes the last recorded file whether or not it was open, then activates the default
        /// database with the error dialog enabled. If the last file was the default itself, the
        /// activation targets the file just deleted.
        /// </summary>
        public string DeleteDatabase()
        {
            string path = String.Empty;
            this.CloseDatabase();
            Utils.FileDelete(this._actualDbPathname);
            System.Threading.Thread.Sleep(10);
            path = this.ActivateDefaultDb(true);
            return (path);
        }

        /// <summary>
        /// Does nothing when no database is open. Db is cleared before Dispose, so it never refers
        /// to a disposed database even if Dispose throws. The 10 ms pause follows only an actual
        /// dispose.
        /// </summary>
        public void CloseDatabase()
        {
            DeviceDatabase db = this.Db;
            this.Db = null;
            if (db != null)
            {
                db.Dispose();
                db = null;
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Makes up to two attempts to activate the default database when none is open. Each
        /// attempt shows the error dialog on a database failure, and the result can still be null
        /// after both.
        /// </summary>
        public IDatabase GetDb()
        {
            if (this.Db == null)
            {
                ActivateDefaultDb();
                if (this.Db == null)
                {
                    ActivateDefaultDb();
                }
            }
            return (this.Db);
        }

        public string GetDefaultDbPath()
        {
            return (DefaultDevDbFileInfo.FullName);
        }

        /// <summary>
        /// Checks the open database's own file name; with nothing open the name is empty and the
        /// answer is false.
        /// </summary>
        public bool IsActiveDbDefaultDb()
        {
            string dbName = String.Empty;
            if (this.Db != null)
            {
                dbName = this.Db.GetActualDbFileName();
            }
            bool res = IsDefaultDevDb(dbName);
            return (res);
        }

        /// <summary>
        /// Creates the current database from the default file without closing the previous one.
        /// With showErrDlg_ true, a database failure shows the default-file dialog and returns
        /// null. With false it is rethrown, so the fallbacks in CreateDatabase and OpenDatabase
        /// leave their catch blocks with that exception. Other exceptions are wrapped with the file
        /// name without extension.
        /// </summary>
        private string ActivateDefaultDb(bool showErrDlg_ = true)
        {
            string retPath = String.Empty;

            try
            {
                this.Db = DeviceDatabase.Create(DefaultDevDbPath, _dbPassword);
                retPath = this.Db.DBFileName;
                this._actualDbPathname = DefaultDevDbPath;
            }
            catch (TaldetecDatabaseBaseException dbExc1)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc1);
                if (showErrDlg_)
                {
                    TaldetecDatabaseSwitchToDefaultFailedException exc2 = new TaldetecDatabaseSwitchToDefaultFailedException(dbExc1, DefaultDevDbPath);
                    this.ShowErrorDialog(exc2);
                    retPath = null;
                }
                else
                {
                    throw;
                }
            }
            catch (TaldetecBaseException dbExc2)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), dbExc2);
                throw;
            }
            catch (Exception exc3)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc3);
                throw new TaldetecDatabaseSwitchToDefaultFailedException(exc3, Path.GetFileNameWithoutExtension(DefaultDevDbPath));
            }

            return (retPath);
        }

        /// <summary>
        /// A blank source, a missing source or a blank destination is logged and returns false
        /// before any file is touched.
        /// </summary>
        private bool RenameDbFile(string srcPathName_, string destPathName_)
        {
            if (String.IsNullOrWhiteSpace(srcPathName_))
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), "srcPathName_ is null or empty");
                return (false);
            }
            if (!File.Exists(srcPathName_))
            {
                string msg = String.Format("source database {0} does not exists", srcPathName_);
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), msg);
                return (false);
            }
            if (String.IsNullOrWhiteSpace(destPathName_))
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), "destPathName_ is null or empty");
                return (false);
            }

            // Closes the open database if it holds either file. The comparison is exact, so a
            // differently written path to the same file does not close it.
            if (this.Db != null && (this.Db.DBFileName.Equals(srcPathName_) || this.Db.DBFileName.Equals(destPathName_)))
            {
                this.CloseDatabase();
            }
            // The destination is deleted first unless it is the source itself, which would
            // otherwise remove the file about to be moved.
            if (!destPathName_.Equals(srcPathName_))
            {
                Utils.FileDelete(destPathName_);
            }
            return (Utils.FileMove(srcPathName_, destPathName_, false));
        }

        public IList<Devices> GetExportData()
        {
            return (this.GetDeviceListData());
        }

        /// <summary>
        /// GetDb activates the default database if none is open before the list is read.
        /// </summary>
        public IList<Devices> GetDeviceListData()
        {
            this.GetDb();
            return (this.Db.DeviceDao.GetAllDevices());
        }

        public Devices GetThisData(string fabNum_)
        {
            return (this.GetDeviceByFabNum(fabNum_));
        }

        /// <summary>
        /// Same lookup as GetThisData.
        /// </summary>
        public Devices GetThisConfigureData(string fabNum_)
        {
            return (this.GetDeviceByFabNum(fabNum_));
        }

        /// <summary>
        /// A read-out device that is already stored (same identification number) is updated,
        /// otherwise inserted.
        /// </summary>
        public bool SaveThisData(Devices devices_)
        {
            this.GetDb();
            return (this.SaveDevice(devices_, this.Db.DeviceDao.CheckDuplicateReadOut(devices_)));
        }

        /// <summary>
        /// A parameterised device that is already stored (same fabrication number) is updated,
        /// otherwise inserted.
        /// </summary>
        public bool SaveThisConfigData(Devices devices_)
        {
            this.GetDb();
            return (this.SaveDevice(devices_, this.Db.DeviceDao.CheckDuplicateParam(devices_)));
        }

        /// <summary>
        /// Success means the insert reported a positive value.
        /// </summary>
        public bool SaveThisRawData(RawData rawData_)
        {
            this.GetDb();
            return (this.Db.RawDataDao.InsertRawData(rawData_) > 0);
        }

        /// <summary>
        /// Scans the full list in its order and returns the first exact, case-sensitive match. The
        /// result is null when the list is null or nothing matches.
        /// </summary>
        private Devices GetDeviceByFabNum(string fabNum_)
        {
            IList<Devices> devices = this.GetDeviceListData();
            if (devices == null)
            {
                return (null);
            }
            foreach (Devices device in devices)
            {
                if (String.Equals(device.FabricationNumber, fabNum_))
                {
                    return (device);
                }
            }
            return (null);
        }

        /// <summary>
        /// Example: a duplicate check returns 17, so devices_.Id becomes 17 and that row is
        /// updated; -1 or 0 leads to an insert. The result is true when the DAO call returns a
        /// positive number.
        /// </summary>
        private bool SaveDevice(Devices devices_, int existDevId_)
        {
            if (existDevId_ > 0)
            {
                devices_.Id = existDevId_;
                return (this.Db.DeviceDao.UpdateDevice(devices_) > 0);
            }
            return (this.Db.DeviceDao.InsertDevice(devices_) > 0);
        }

        /// <summary>
        /// Trims the path, resolves it against the current directory and compares it to the default
        /// file without case. Example: " default.DEVICES ", with the default folder as current
        /// directory, counts as the default. Blank input gives false.
        /// </summary>
        public static bool IsDefaultDevDb(string dbPath_)
        {
            if (String.IsNullOrEmpty(dbPath_))
            {
                return (false);
            }
            dbPath_ = dbPath_.Trim();
            if (String.IsNullOrEmpty(dbPath_))
            {
                return (false);
            }
            dbPath_ = Path.GetFullPath(dbPath_);
            if (DefaultDevDbFileInfo.FullName.Equals(dbPath_, StringComparison.OrdinalIgnoreCase))
            {
                return (true);
            }
            return (false);
        }
    }
}
