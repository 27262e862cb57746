using System;
using Taldetec.Api.Exception;

namespace Taldetec.Api.Database.Exception
{
    /// <summary>
    /// Derives from the settings save exception, not the database base, so it carries no DbInfo or
    /// CaptionText. The table name comes before the path.
    /// </summary>
    public class TaldetecDatabaseSaveFailedException : TaldetecSettingsSaveFailedException
    {
        public TaldetecDatabaseSaveFailedException(System.Exception exc_, string tableName_, string dbPath_)
            : base(exc_, tableName_, dbPath_)
        {
        } // public TaldetecDatabaseSaveFailedException(System.Exception exc_, string tableName_, string dbPath_)
    } // public class TaldetecDatabaseSaveFailedException : TaldetecSettingsSaveFailedException
} // namespace Taldetec.Api.Database.Exception
