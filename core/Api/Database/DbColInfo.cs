/*
 * Holds one column's definition for table creation: its name, a create-parameter text, and
 * EIndices flags for primary key, sort direction and uniqueness. Every constructor goes through
 * Init, so the indices always pass through the Indices setter. The Set methods ignore blank input
 * and trim the rest, keeping the previous value when input is blank.
 */
using System;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Database
{
    public class DbColInfo
    {
        #region Eigenschaften

        //=====================================================================
        public string Name { get; private set; }

        //=====================================================================
        public string CreateParams { get; private set; }

        //=====================================================================
        public bool IsPrimaryKey
        {
            get
            {
                // True whenever the PK bit is set, alone or combined with others, as in PK |
                // Unique.
                return Indices.HasFlag(EIndices.PK);
            }
        } // public bool IsPrimaryKey

        //=====================================================================
        public EIndices Indices
        {
            get
            {
                return _indices;
            }
            private set
            {
                if (value.HasFlag(EIndices.Unique) && !value.HasFlag(EIndices.Asc) && !value.HasFlag(EIndices.Desc))
                {
                    value.AddFlag(EIndices.Asc);
                }
                _indices = value;
            }
        } // public EIndices Indices
        private EIndices _indices = EIndices.None;
        #endregion

        #region Enumerationen

        //=====================================================================
        [Flags]
        public enum EIndices
        {
            /// <summary>
            /// The base members are separate bits (PK 1, Asc 2, Desc 4, Unique 8) and combine with
            /// |.
            /// </summary>
            None = 0,
            PK = 1,
            Asc = 1 << 1,
            Desc = 1 << 2,
            Unique = 1 << 3,

            /// <summary>
            /// The names the DDL classes use: each of these keys marks the primary key, a time stamp
            /// or foreign key column gets an ascending index.
            /// </summary>
            Primary = PK,
            PrimaryKey = PK,
            PrimeryKey = PK,
            PrimaryKeyCluster = PK,
            /// <summary>
            /// The aliases share values, so Index, TimeStamp and Foreign all equal Asc and cannot
            /// be told apart after assignment.
            /// </summary>
            Index = Asc,
            TimeStamp = Asc,
            Foreign = Asc
        } // public enum EIndices

        #endregion // Enumerationen

        #region Konstruktoren

        //=====================================================================
        public DbColInfo()
        {
            Init(string.Empty, string.Empty, EIndices.None);
        } // public DbColInfo()

        //=====================================================================
        public DbColInfo(DbColInfo other_)
        {
            // A null source gives an empty name, empty create parameters and no indices.
            if (other_ == null)
            {
                Init(string.Empty, string.Empty, EIndices.None);
            }
            else
            {
                Init(other_.Name, other_.CreateParams, other_.Indices);
            }
        } // public DbColInfo(DbColInfo other_)
        //=====================================================================
        public DbColInfo(string name_, string createParams_, EIndices indices_ = EIndices.None)
        {
            Init(name_, createParams_, indices_);
        } // public DbColInfo(string name_, string createParams_, EIndices indices_ = EIndices.None)


        //=====================================================================
        private void Init(string name_, string createParams_, EIndices indices_)
        {
            // Unlike SetName and SetCreateParams, Init stores values exactly as given, without
            // trimming or blank checks, so null is kept.
            Name = name_;
            CreateParams = createParams_;
            Indices = indices_;
        } // private void Init(string name_, string createParams_, EIndices indices_)

        #endregion // Konstruktoren

        #region Methoden

        //=====================================================================
        public void SetName(string name_)
        {
            // A blank name leaves the current name unchanged; any other name is trimmed before
            // storing.
            if (string.IsNullOrWhiteSpace(name_))
            {
                // Unknown column name
                return;
            }
            Name = name_.Trim();
        } // public void SetName (string name_)

        //=====================================================================
        public void SetCreateParams(string createParams_)
        {
            if (string.IsNullOrWhiteSpace(createParams_))
            {
                // Unknown create parameters
                return;
            }
            CreateParams = createParams_.Trim();
        } // public void SetCreateParams(string createParams_)

        //=====================================================================
        public void SetIndexes(EIndices indices_)
        {
            // Unlike the other Set methods, this accepts None, which clears all flags.
            Indices = indices_;
        } // public void SetIndexes (EIndices indices_)

        #endregion // Methoden

    } // public class DbColInfo
} // namespace Taldetec.Api.Database
