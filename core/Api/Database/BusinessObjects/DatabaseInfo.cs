/*
 * Describes a database by type name and major.minor version, plus an id, a creation time and the
 * creating user, and compares such descriptions. Every public constructor funnels into
 * InitInstance, which normalizes each input. The protected flag constructor builds the shared
 * read-only Empty instance, whose guarded setters then drop all writes. Equality and matching go
 * through TypeNameEquals and the Compare methods. Those methods read the IgnoreDbVer command line
 * switch into static fields and, when it is present, report every version as equal.
 */
using System;

namespace Taldetec.Api.Database.BusinessObjects
{
    public class DatabaseInfo : BusinessObject, IEquatable<DatabaseInfo>
    {
        #region Attributes & Properties

        //=====================================================================
        public static DatabaseInfo Empty
        {
            get
            {
                // Creates the read-only instance on first use under a lock on the type object, so
                // concurrent first reads all get the same instance.
                lock (typeof(DatabaseInfo))
                {
                    if (_empty == null)
                    {
                        _empty = new DatabaseInfo(true);
                    }
                    return _empty;
                }
            }
        }

        //=====================================================================
        private static DatabaseInfo _empty = null;

        //=====================================================================
        public bool IsEmpty
        {
            get
            {
                // A reference match is enough; otherwise the values are checked one by one against
                // Empty, which holds version 0.0, empty strings and no creation time.
                if (this == Empty) {
                    return true;
                }

                // InitInstance always sets Major to at least 1, so instances from the public
                // constructors fail here unless a subclass lowers Major through the protected
                // setter.
                if (Major != Empty.Major) {
                    return false;
                }
                if (Minor != Empty.Minor) {
                    return false;
                }
                if (!TypeName.Equals(Empty.TypeName)) {
                    return false;
                }
                if (!CreateByUser.Equals(Empty.CreateByUser)) {
                    return false;
                }
                // Only a stored creation time other than MinValue or MaxValue counts as content; a
                // missing time passes this check.
                if (_createAt != null && !_createAt.Equals(DateTime.MinValue) && !_createAt.Equals(DateTime.MaxValue)) {
                    return false;
                }

                return true;
            }
        } // public bool IsEmpty

        //=====================================================================
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Every setter has this guard: on a read-only instance the assignment is silently
                // dropped, which keeps Empty at its zero values even through the public Id setter.
                if (_isReadOnly == false) {
                    _id = value;
                }
            }
        } // public int Id
        private bool _isReadOnly = false;
        private int _id = 0;

        //=====================================================================
        public DateTime CreateAt
        {
            get
            {
                // A read-only instance without a stored time reports MinValue, which is what Empty
                // returns. A writable instance without one returns DateTime.Now, evaluated again
                // on each read, so two reads can differ.
                if ((_isReadOnly == true) && (_createAt == null)) {
                    return DateTime.MinValue;
                }
                return _createAt ?? DateTime.Now;
            }
            protected set
            {
                if (_isReadOnly == false) {
                    _createAt = value;
                }
            }
        } // public DateTime CreateAt
        private DateTime? _createAt = null;

        //=====================================================================
        public string CreateByUser
        {
            get
            {
                // Null is mapped to an empty string, so IsEmpty and other callers can call Equals
                // on the result without a null check.
                return _createByUser ?? string.Empty;
            }
            protected set
            {
                if (_isReadOnly == false) {
                    _createByUser = value;
                }
            }
        } // public string CreateByUser
        private string _createByUser = string.Empty;

        //=====================================================================
        public int Major
        {
            get
            {
                return _major;
            }
            protected set
            {
                if (_isReadOnly == false) {
                    _major = value;
                }
            }
        } // public int Major
        private int _major = 0;

        //=====================================================================
        public int Minor
        {
            get
            {
                return _minor;
            }
            protected set
            {
                if (_isReadOnly == false) {
                    _minor = value;
                }
            }
        } // public int Minor
        private int _minor = 0;

        //=====================================================================
        public string TypeName
        {
            get
            {
                return _typeName ?? string.Empty;
            }
            protected set
            {
                if (_isReadOnly == false) {
                    _typeName = value;
                }
            }
        } // public string TypeName
        private string _typeName = string.Empty;

        #endregion // Attributes & Properties

        #region Constructors & Initialization

        //=====================================================================
        public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_, DateTime dbiCreateAt_, string dbiCreateByUser_ = null)
        {
            // A null or blank user lets InitInstance fall back to Environment.UserName.
            InitInstance(dbiId_, dbiMajor_, dbiMinor_, dbiTypeName_, dbiCreateAt_, dbiCreateByUser_);
        } // public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_, DateTime dbiCreateAt_, dbiCreateByUser_ = null)

        //=====================================================================
        public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_, string dbiCreateByUser_ = null)
        {
            // Passing DateTime.MinValue makes InitInstance stamp the current time as the creation
            // time.
            InitInstance(dbiId_, dbiMajor_, dbiMinor_, dbiTypeName_, DateTime.MinValue, dbiCreateByUser_);
        } // public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_, dbiCreateByUser_ = null)

        //=====================================================================
        public DatabaseInfo(int dbiMajor_, int dbiMinor_, string dbiTypeName_, DateTime dbiCreateAt_, string dbiCreateByUser_ = null)
        {
            // Overloads without an id pass 0.
            InitInstance(0, dbiMajor_, dbiMinor_, dbiTypeName_, dbiCreateAt_, dbiCreateByUser_);
        } // public DatabaseInfo(int dbiMajor_, int dbiMinor_, string dbiTypeName_, DateTime dbiCreateAt_, dbiCreateByUser_ = null)

        //=====================================================================
        public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_)
        {
            InitInstance(dbiId_, dbiMajor_, dbiMinor_, dbiTypeName_, DateTime.MinValue, null);
        } // public DatabaseInfo(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_)

        //=====================================================================
        public DatabaseInfo(int dbiMajor_, int dbiMinor_, string dbiTypeName_)
        {
            InitInstance(0, dbiMajor_, dbiMinor_, dbiTypeName_, DateTime.MinValue, null);
        } // public DatabaseInfo(int dbiMajor_, int dbiMinor_, string dbiTypeName_)

        //=====================================================================
        protected DatabaseInfo(bool isReadOnly_)
        {
            // Fields are written directly rather than through the guarded setters; once
            // isReadOnly_ is true, later property writes have no effect.
            _id = 0;
            _major = 0;
            _minor = 0;
            _typeName = string.Empty;
            _createByUser = string.Empty;
            _createAt = null;
            _isReadOnly = isReadOnly_;
        } // protected DatabaseInfo(bool isReadOnly_)

        //=====================================================================
        protected DatabaseInfo() : this(false)
        {
        } // protected DatabaseInfo()

        //=====================================================================
        private void InitInstance(int dbiId_, int dbiMajor_, int dbiMinor_, string dbiTypeName_, DateTime dbiCreateAt_, string dbiCreateByUser_)
        {
            // Example: major 0 with minor 7 becomes 1.0 because the given minor is ignored. Major
            // 2 with minor -3 becomes 2.0, and major 3 with minor 4 stays 3.4.
            Id = dbiId_;
            if (dbiMajor_ < 1) {
                Major = 1;
                Minor = 0;
            } else {
                Major = dbiMajor_;
                Minor = (dbiMinor_ < 0) ? 0 : dbiMinor_;
            }
            // A blank type name becomes "UnknownType", and others are trimmed, so " Main " is
            // stored as "Main". TypeNameEquals relies on this, because it trims only the other
            // name.
            if (string.IsNullOrWhiteSpace(dbiTypeName_)) {
                TypeName = "UnknownType";
            } else {
                TypeName = dbiTypeName_.Trim();
            }
            if (string.IsNullOrWhiteSpace(dbiCreateByUser_)) {
                CreateByUser = Environment.UserName;
            } else {
                CreateByUser = dbiCreateByUser_.Trim();
            }
            // MinValue and MaxValue both mean no time was given and are replaced by the current
            // time. As a result, an instance from a public constructor always stores a concrete
            // creation time.
            if ((dbiCreateAt_ == DateTime.MinValue) || (dbiCreateAt_ == DateTime.MaxValue)) {
                CreateAt = DateTime.Now;
            } else {
                CreateAt = dbiCreateAt_;
            }
        } // private void InitInstance()

        #endregion // Constructors & Initialization

        #region Methoden

        //=====================================================================
        private static bool _cmdLineChecked = false;
        private static bool _checkDbVersions = true;
        //=====================================================================
        private void CheckCommandLineArgs()
        {
            // Both flags are static: once _cmdLineChecked is set, later calls on any instance skip
            // the lookup and reuse the stored result.
            if (_cmdLineChecked) {
                return;
            }

            // If IgnoreDbVer is present, version checks are off for every instance, and all
            // Compare methods then return 0.
            if (Api.Tools.Utils.CommandLineArgExists("IgnoreDbVer")) {
                _checkDbVersions = false;
            }

            _cmdLineChecked = true;
        } // private void CheckCommandLineArgs()


        //=====================================================================
        public virtual bool TypeNameEquals(DatabaseInfo dbInfo_)
        {
            // The match is case-insensitive under the invariant culture. The other name is trimmed
            // here; this one was already trimmed by InitInstance.
            if (dbInfo_ == null) {
                return false;
            }

            if (TypeName.Equals(dbInfo_.TypeName.Trim(), StringComparison.InvariantCultureIgnoreCase) == false) {
                return false;
            }

            return true;
        } // public virtual bool TypeNameEquals(DatabaseInfo dbInfo_)

        //=====================================================================
        public virtual bool TypeNameEquals(string typeName_)
        {
            // Blank input never matches, not even an instance whose TypeName is empty.
            if (string.IsNullOrWhiteSpace(typeName_)) {
                return false;
            }

            if (TypeName.Equals(typeName_.Trim(), StringComparison.InvariantCultureIgnoreCase) == false) {
                return false;
            }

            return true;
        } // public virtual bool TypeNameEquals(string typeName_)


        //=====================================================================
        public virtual int CompareMajor(DatabaseInfo dbInfo_)
        {
            // A null argument ranks like a lower version and gives -1.
            if (dbInfo_ == null) {
                return -1;
            }

            // The switch is read only after the null test, so a null argument gives -1 even when
            // IgnoreDbVer is set.
            CheckCommandLineArgs();
            if (_checkDbVersions == false) {
                return 0;
            }

            // The result is the signed difference, not just its sign: Major 3 against 1 gives 2,
            // and 1 against 3 gives -2.
            return Major - dbInfo_.Major;
        } // public virtual int CompareMajor(DatabaseInfo dbInfo_)

        //=====================================================================
        public virtual int CompareMajor(int major_)
        {
            CheckCommandLineArgs();
            if (_checkDbVersions == false) {
                return 0;
            }

            return Major - major_;
        } // public virtual int CompareMajor(int major_)
        

        //=====================================================================
        public virtual int CompareMinor(DatabaseInfo dbInfo_)
        {
            if (dbInfo_ == null) {
                return -1;
            }

            CheckCommandLineArgs();
            if (_checkDbVersions == false) {
                return 0;
            }

            return Minor - dbInfo_.Minor;
        } // public virtual int CompareMinor(DatabaseInfo dbInfo_)

        //=====================================================================
        public virtual int CompareMinor(int minor_)
        {
            CheckCommandLineArgs();
            if (_checkDbVersions == false) {
                return 0;
            }

            return Minor - minor_;
        } // public virtual int CompareMinor(int minor_)


        //=====================================================================
        public virtual int CompareVersion(DatabaseInfo dbInfo_, bool exactMatch_)
        {
            if (dbInfo_ == null) {
                return -1;
            }

            // Major decides, and minor counts only when the majors agree. For example, 2.5 against
            // 2.3 gives 2, 3.0 against 2.9 gives 1, and 2.3 against 2.3 gives 0.
            int retVal = CompareMajor(dbInfo_);
            if (retVal == 0) {
                retVal = CompareMinor(dbInfo_);
            }
            return retVal;
        } // public virtual int CompareVersion(DatabaseInfo dbInfo_, bool exactMatch_)

        //=====================================================================
        public bool Equals(DatabaseInfo dbInfo_)
        {
            // Equality means the same type name, case-insensitive, and the same major and minor.
            // With IgnoreDbVer set, the version compare always yields 0, so only the type name
            // counts.
            if (dbInfo_ == null) {
                return false;
            }

            if (this == dbInfo_) {
                return true;
            }

            if (TypeNameEquals(dbInfo_) == false) {
                return false;
            }

            return (CompareVersion(dbInfo_, true) == 0);
        } // public bool Equals(DatabaseInfo dbInfo_)

        //=====================================================================
        public override bool Equals(Object object_)
        {
            if (object_ == null) {
                return false;
            }

            // An object that is not a DatabaseInfo becomes null through as and compares unequal.
            var dbInfo = object_ as DatabaseInfo;
            return Equals(dbInfo);
        } // public bool Equals(Object object_)

        //=====================================================================
        public override int GetHashCode()
        {
            // Only the type name is used, so instances that compare equal always share a hash code.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(TypeName);
        } // public override int GetHashCode()

        //=====================================================================
        public bool Matches(DatabaseInfo dbInfo_, bool majorMustBeEqual_ = true)
        {
            // Example with majorMustBeEqual_ true and expected version 2.3: this 2.5 matches, 2.1
            // does not, and 3.0 does not because the majors differ.
            if (dbInfo_ == null) {
                return false;
            }

            if (TypeNameEquals(dbInfo_) == false) {
                return false;
            }

            if (majorMustBeEqual_) {
                if (CompareMajor(dbInfo_) != 0) {
                    return false;
                }

                // only the database version must be greater or equal to the one the caller expects.
                if (CompareMinor(dbInfo_) < 0) {    
                    return false;
                }
            } else {
                // Without the major restriction, any version at least as high passes: 3.0 against
                // expected 2.3 matches, while 2.9 against 3.0 does not.
                if (CompareVersion(dbInfo_, false) < 0) {
                    return false;
                }
            }
            return true;
        } // public bool Matches(DatabaseInfo dbInfo_, bool majorMustBeEqual_ = true)

        //=====================================================================
        public override string ToString()
        {
            // For example, "Main, 2.5".
            return string.Format("{0}, {1}.{2}", TypeName, Major, Minor);
        } // public override string ToString()

        #endregion // Methoden
    } // public class DatabaseInfo
} // namespace Taldetec.Api.Database.BusinessObjects
