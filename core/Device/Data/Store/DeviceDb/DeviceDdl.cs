/*
 * Describes the device database schema as five table definitions with their columns, indexes and
 * foreign keys. Constructing DeviceDdl creates one instance of each nested table class and passes
 * the list to BaseDdl.CreateDdlList. Each nested class names its table through the BaseTableDdl
 * constructor and adds its columns there, giving the column name, the SQL type text and, where
 * needed, an index kind. UDFs, Dependency and RawData also override Constraints with ALTER TABLE
 * statements for their foreign keys.
 */
namespace Taldetec.Device.Data.Store.DeviceDb
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Taldetec.Api.Database;
    using Taldetec.Api.Database.AdoNet;

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dependency",
        Justification = "I know how to spell")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Categor",
        Justification = "I know how to spell")]
    internal class DeviceDdl : BaseDdl
    {
        public DeviceDdl()
        {
            CreateDdlList();
        }

        /// <summary>
        /// Called from the constructor, so a DeviceDdl is fully populated as soon as it is created.
        /// </summary>
        private  void CreateDdlList()
        {
            // Devices and Categories come before the three tables whose Constraints reference
            // them.
            IList<ITableDdl> ddlList = new List<ITableDdl>
            {
                new DevicesDdl(),
                new CategoriesDdl(),
                new UdfsDdl(),
                new DependencyDdl(),
                new RawDataDdl()
            };
            base.CreateDdlList(ddlList);
        }

        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
            Justification = "This is the way I use it somewhere else.")]
        private class CategoriesDdl : BaseTableDdl
        {
            public CategoriesDdl()
                : base("Categories")
            {
                // IDENTITY (1, 1) numbers rows 1, 2, 3 and so on; this primary key is the catID
                // that UDFs refers to.
                base.AddColumn("catID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKey);
                base.AddColumn("catObjectID", "INT NULL");
                base.AddColumn("catName", "NVARCHAR (255) NULL");
                base.AddColumn("catPosition", "INT NULL");
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
            Justification = "This is the way I use it somewhere else.")]
        private class DevicesDdl : BaseTableDdl
        {
            public DevicesDdl()
                : base("Devices")
            {
                // devID is the key that the UDFs, Dependency and RawData constraints point at.
                base.AddColumn("devID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKey);
                base.AddColumn("devAlbatrosID", "NVARCHAR (255) NULL");
                base.AddColumn("devIdentificationNumber", "NVARCHAR (255) NULL");
                base.AddColumn("devFabrikationNumber", "NVARCHAR (255) NULL");
                base.AddColumn("devManufacturerId", "NVARCHAR (255) NULL");
                base.AddColumn("devMedium", "NVARCHAR (255) NULL");
                base.AddColumn("devSoftwareVersion", "NVARCHAR (255) NULL");
                base.AddColumn("devPluginID", "INT NULL");
                base.AddColumn("devPluginVersion", "INT NULL");
                // Only devTimeStamp gets a plain index in this table, besides the primary key.
                base.AddColumn("devTimeStamp", "DATETIME NULL", DbColInfo.EIndices.Index);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
            Justification = "This is the way I use it somewhere else.")]
        private class UdfsDdl : BaseTableDdl
        {
            public UdfsDdl()
                : base("UDFs")
            {
                base.AddColumn("udfKnotenID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKey);
                base.AddColumn("udfKnotenParentID", "INT NULL");
                // catID and devID keep the same names as the keys they refer to, which the foreign
                // key statements in Constraints rely on.
                base.AddColumn("catID", "INT NULL", DbColInfo.EIndices.Foreign);
                base.AddColumn("devID", "INT NULL", DbColInfo.EIndices.Foreign);
                base.AddColumn("udfName", "NVARCHAR (255) NULL");
                base.AddColumn("udfKnotenKey", "NVARCHAR (255) NULL");
                base.AddColumn("udfKnotenValue", "NVARCHAR (255) NULL");
                base.AddColumn("udfValid", "BIT NULL");
                base.AddColumn("udfKnotenValue2", "NVARCHAR (255) NULL");
                base.AddColumn("udfValidValue2", "BIT NULL");
                base.AddColumn("udfMeasureUnit", "NVARCHAR (255) NULL");
                // Five characters hold a tag such as de-DE.
                base.AddColumn("udfLocale", "NVARCHAR (5) NULL");
                // DEFAULT 0 means an insert that omits udfReadOnly, udfHidden or isDebugValue
                // stores 0 rather than failing on NOT NULL.
                base.AddColumn("udfReadOnly", "BIT NOT NULL DEFAULT 0");
                base.AddColumn("udfDataType", "INT NOT NULL", DbColInfo.EIndices.Foreign);
                base.AddColumn("udfUndefined", "BIT NULL");
                base.AddColumn("udfHidden", "BIT NOT NULL DEFAULT 0");
                base.AddColumn("isDebugValue", "BIT NOT NULL DEFAULT 0");
                base.AddColumn("udfDataItemVersion", "INT NULL");
            }

            /// <summary>
            /// A new list is built on every read, so callers may change it without affecting later
            /// reads.
            /// </summary>
            public override IList<string> Constraints
            {
                get
                {
                    IList<string> lst = new List<string>();
                    // With the table name UDFs this yields ALTER TABLE [UDFs] ADD CONSTRAINT
                    // [FKCategoriesUDFs] FOREIGN KEY ( [catID] ) REFERENCES [Categories] ( catID
                    // ), followed by a trailing space because the empty fifth argument adds no ON
                    // DELETE clause.
                    lst.Add(String.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", base.Name, "Categories", "catID", "catID", string.Empty));
                    // Without ON DELETE, a Devices row that UDFs rows still reference cannot be
                    // deleted.
                    lst.Add(String.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", base.Name, "Devices", "devID", "devID", string.Empty));
                    return (lst);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
            Justification = "This is the way I use it somewhere else.")]
        private class DependencyDdl : BaseTableDdl
        {
            public DependencyDdl()
                : base("Dependency")
            {
                base.AddColumn("depID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKey);
                // NOT NULL here means every Dependency row must belong to a device.
                base.AddColumn("devID", "INT NOT NULL");
                base.AddColumn("depKey", "INT NULL");
                base.AddColumn("depValue", "INT NULL");
            }

            public override IList<string> Constraints
            {
                get
                {
                    IList<string> lst = new List<string>();
                    // ON DELETE CASCADE removes a device's Dependency rows when that Devices row
                    // is deleted, unlike the UDFs and RawData keys, which block the delete.
                    lst.Add(String.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", base.Name, "Devices", "devID", "devID", "ON DELETE CASCADE"));
                    return (lst);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
            Justification = "This is the way I use it somewhere else.")]
        private class RawDataDdl : BaseTableDdl
        {
            public RawDataDdl()
                : base("RawData")
            {
                base.AddColumn("rawID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKey);
                base.AddColumn("devID", "INT NULL");
                base.AddColumn("rawTimeStamp", "DATETIME NULL");
                // NVARCHAR(4000) caps each stored payload at 4000 characters.
                base.AddColumn("rawData", "NVARCHAR(4000) NULL");
                base.AddColumn("rawDataType", "INT NOT NULL");
            }

            public override IList<string> Constraints
            {
                get
                {
                    IList<string> lst = new List<string>();
                    // Same pattern as UDFs, producing the constraint FKDevicesRawData on devID.
                    lst.Add(String.Format("ALTER TABLE [{0}] ADD CONSTRAINT [FK{1}{0}] FOREIGN KEY ( [{2}] ) REFERENCES [{1}] ( {3} ) {4}", base.Name, "Devices", "devID", "devID", string.Empty));
                    return (lst);
                }
            }
        }
    }
}
