/*
 * Describes one object read from a database, with its identifying values, status flags, version
 * list and a timestamp kept as separate date and time parts. The owning database is fixed at
 * construction and cannot be changed, while every other value is set through properties.
 * DateAndTime merges the two timestamp parts into the single value the comparer orders by, and
 * ToString builds a pipe-separated key.
 */
using System;

namespace NAVObjectComparer
{
    /// <summary>
    /// Numeric values are explicit, so casting a stored integer always maps to the same member; for
    /// example 5 becomes Codeunit.
    /// </summary>
    public enum NAVObjectType
    {
        DataTable = 0,
        Table = 1,
        Form = 2,
        Report = 3,
        Dataport = 4,
        Codeunit = 5,
        XMLport = 6,
        MenuSuite = 7,
        Page = 8,
        Query = 9
    }

    public enum ThreeStateBool
    {
        False,
        True,
        Undefined
    }

    public class NAVObject
    {
        private NAVDatabase _database;
        private NAVObjectType _type;
        private string _companyName;
        private int _id;
        private string _name;
        private bool _modified;
        private bool _compiled;
        private int _blobSize;
        private DateTime _date;
        private DateTime _time;
        private string _versionList;

        public NAVObject(NAVDatabase database)
        {
            _database = database;
        }

        public NAVDatabase Database
        {
            get
            {
                return _database;
            }
        }

        public NAVObjectType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return _companyName;
            }
            set
            {
                _companyName = value;
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool Modified
        {
            get
            {
                return _modified;
            }
            set
            {
                _modified = value;
            }
        }

        public bool Compiled
        {
            get
            {
                return _compiled;
            }
            set
            {
                _compiled = value;
            }
        }

        public int BlobSize
        {
            get
            {
                return _blobSize;
            }
            set
            {
                _blobSize = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        public string VersionList
        {
            get
            {
                return _versionList;
            }
            set
            {
                _versionList = value;
            }
        }

        /// <summary>
        /// Adds only the time-of-day of Time to Date and ignores the date part of Time; a Date at
        /// midnight and a Time at 14:30 give 14:30 on Date's day, and any clock part already in
        /// Date adds on, so 01:00 plus 14:30 gives 15:30.
        /// </summary>
        public DateTime DateAndTime
        {
            get
            {
                return _date.Add(_time.TimeOfDay);
            }
        }

        /// <summary>
        /// Produces Type|ID|Name, for example Table|18|Customer, and appends |CompanyName only when
        /// a company is set; a null or empty company gives the three-part form.
        /// </summary>
        public override string ToString()
        {
            if (CompanyName.IsNullOrEmpty())
                return string.Format("{0}|{1}|{2}", Type.GetName(), ID, Name);
            return string.Format("{0}|{1}|{2}|{3}", Type.GetName(), ID, Name, CompanyName);
        }
    }
}
