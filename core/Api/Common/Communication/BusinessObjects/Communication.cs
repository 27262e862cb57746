/*
 * Holds a three-level tree of plain data objects: a CommDevice owns a list of
 * HardwareCommunication entries, and each of those owns a list of key/value Setting entries.
 * Children point back to their parent by id through DevId and HarID, which are set from
 * constructor arguments and are not kept in step with the parent's own id. Each class has a second
 * constructor without its own id that passes 0 in its place, and both constructors of a class
 * route into its private InitInstance.
 */
using System.Collections.Generic;
using Taldetec.Api.Security.BusinessObjects;

namespace Taldetec.Api.Common.Communication.BusinessObjects
{
    public class CommDevice : BusinessObject
    {
        #region Constructors

        public CommDevice(int devId_, string devName_, int pluginId_)
        {
            InitInstance(devId_, devName_, pluginId_);
        }

        /// <summary>
        /// Leaves DevId at 0, so any real id must be assigned later through the DevId property.
        /// </summary>
        public CommDevice(string devName_, int pluginId_)
        {
            InitInstance(0, devName_, pluginId_);
        }

        #endregion


        #region Methods

        private void InitInstance(int devId_, string devName_, int pluginId_)
        {
            // The list starts empty rather than null, so callers can add hardware entries straight
            // away, though the public setter can still replace it.
            HardwareCommunications = new List<HardwareCommunication>();
            DevId = devId_;
            Name = devName_;
            PluginId = pluginId_;
        }

        #endregion


        #region Properties

        public IList<HardwareCommunication> HardwareCommunications { get; set; }

        public int PluginId { get; set; }

        public int DevId { get; set; }

        public string Name { get; set; }

        #endregion
    }


    public class HardwareCommunication : BusinessObject
    {
        #region Constructors

        public HardwareCommunication(int harID_, int devID_, string harName_, bool harDefault_, int harComId_)
        {
            InitInstance(harID_, devID_, harName_, harDefault_, harComId_);
        }

        /// <summary>
        /// Like the device's short constructor, this one sets Id to 0 and keeps the given parent
        /// device id in DevId.
        /// </summary>
        public HardwareCommunication(int devId_, string harName_, bool harDefault_, int harComId_)
        {
            InitInstance(0, devId_, harName_, harDefault_, harComId_);
        }

        #endregion


        #region Methods

        private void InitInstance(int harID_, int devID_, string harNameIn_, bool harDefaultIn_, int harComIdIn_)
        {
            Id = harID_;
            DevId = devID_;
            Name = harNameIn_;
            // Settings also starts as an empty list, so a new entry can take key/value pairs
            // without further setup.
            Settings = new List<Setting>();
            Default = harDefaultIn_;
            HarComId = harComIdIn_;
        }

        #endregion


        #region Properties

        public int HarComId { get; set; }

        public bool Default { get; set; }

        public int DevId { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public IList<Setting> Settings { get; set; }
        #endregion
    }


    public class Setting : BusinessObject
    {
        #region Constructors

        public Setting(int setID_, int harID_, string setKey_, string setValue_)
        {
            InitInstance(setID_, harID_, setKey_, setValue_);
        }

        /// <summary>
        /// Sets ID to 0; the owning hardware entry is named only by harID_, and nothing here checks
        /// that it matches the list the setting is added to.
        /// </summary>
        public Setting(int harID_, string setKey_, string setValue_)
        {
            InitInstance(0, harID_, setKey_, setValue_);
        }

        #endregion


        #region Methods

        private void InitInstance(int setID_, int harID_, string setKeyIn_, string setValueIn_)
        {
            ID = setID_;
            Value = setValueIn_;
            Key = setKeyIn_;
            HarID = harID_;
        }

        #endregion


        #region Properties

        public string Value { get; set; }

        public string Key { get; set; }

        public int HarID { get; set; }

        public int ID { get; set; }

        #endregion
    }
}
