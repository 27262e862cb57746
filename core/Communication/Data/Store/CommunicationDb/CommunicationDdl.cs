/*
 * Declares the communication schema as three tables, Device, HardwareCommunication and Settings,
 * each with an identity primary key starting at 1. Each child table carries a foreign key to its
 * parent with ON DELETE CASCADE. Removing a device row therefore also removes its hardware
 * communication rows and their settings.
 */
using System.Collections.Generic;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database;

namespace Taldetec.Communication.Data.Store.CommunicationDb
{
class CommunicationDdl : BaseDdl
{
    public CommunicationDdl()
    {
        CreateDdlList();
    }

    void CreateDdlList()
    {
        // Parents are listed before their children, so each foreign key's target table comes
        // earlier in the list.
        var list = new List< ITableDdl >();
        list.Add(new DeviceDdl());
        list.Add(new HardwareCommunicationDdl());
        list.Add(new SettingsDdl());

        CreateDdlList(list);
    }

    class DeviceDdl : BaseTableDdl
    {
        public DeviceDdl() :
            base("Device")
        {
            AddColumn("devID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.Primary);
            AddColumn("devName", "NVARCHAR (30) NULL", DbColInfo.EIndices.None);
            AddColumn("devPluginID", "INT NULL", DbColInfo.EIndices.None);
            AddColumn("devPluginVersion", "INT NULL", DbColInfo.EIndices.None);
            AddColumn("devTimeStamp", "DATETIME NULL", DbColInfo.EIndices.TimeStamp);
        }
    }

    class HardwareCommunicationDdl : BaseTableDdl
    {
        public HardwareCommunicationDdl() :
            base("HardwareCommunication")
        {
            AddColumn("harID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.Primary);
            AddColumn("devID", "INT NOT NULL", DbColInfo.EIndices.None);
            AddColumn("harName", "NVARCHAR (30) NULL", DbColInfo.EIndices.None);
            AddColumn("harDefault", "Bit NULL", DbColInfo.EIndices.None);
            AddColumn("harComId", "INT NULL", DbColInfo.EIndices.None);
        }

        public override IList < string > Constraints
        {
            get
            {
                var strList = new List < string >();
                // Formats to ALTER TABLE [HardwareCommunication] ADD CONSTRAINT
                // [FKDeviceHardwareCommunication] FOREIGN KEY ( [devID] ) REFERENCES [Device] (
                // devID ) ON DELETE CASCADE.
                strList.Add(string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "Device", "devID", "devID", "ON DELETE CASCADE"));
                return strList;
            }
        }
    }

    class SettingsDdl : BaseTableDdl
    {
        public SettingsDdl() :
            base("Settings")
        {
            AddColumn("setId", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.Primary);
            AddColumn("harID", "INT NOT NULL", DbColInfo.EIndices.None);
            // Keys and values, like device and hardware communication names, are limited to 30
            // characters.
            AddColumn("setKey", "NVARCHAR (30) NULL", DbColInfo.EIndices.None);
            AddColumn("setValue", "NVARCHAR (30) NULL", DbColInfo.EIndices.None);
        }

        public override IList < string > Constraints
        {
            get
            {
                var strList = new List < string >();
                // Follows the same pattern, giving constraint FKHardwareCommunicationSettings from
                // Settings.harID to HardwareCommunication.harID.
                strList.Add(string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", Name, "HardwareCommunication", "harID", "harID", "ON DELETE CASCADE"));
                return strList;
            }
        }
    }
}
}
