/*
 * Loads the rows of a NAV database's Object table over ODBC into NAVObject instances, each holding
 * a reference back to the database it came from. The name and object list stay empty until
 * LoadObjects has run, so callers must load before reading them. Connection, command and reader
 * are closed when loading ends, also on errors.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;

namespace NAVObjectComparer
{
    /// <summary>
    /// One NAV database, read through ODBC from a DSN or a connection string.
    /// </summary>
    public class NAVDatabase
    {
        /// <summary>
        /// Identifiers are quoted because several column names contain spaces. Sorting by type and
        /// ID sets the order of Objects, and through it the order of the tree.
        /// </summary>
        private const string ObjectQuery = "SELECT \"Type\", \"Company Name\", \"ID\", \"Name\", \"Modified\", \"Compiled\", \"BLOB Size\", \"Date\", \"Time\", \"Version List\" FROM \"Object\" ORDER BY \"Type\", \"ID\"";

        private string _connectionString;
        private string _name;
        private List<NAVObject> _objects = new List<NAVObject>();

        public NAVDatabase(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// The database name that the open connection reports; set by LoadObjects.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public List<NAVObject> Objects
        {
            get
            {
                return _objects;
            }
        }

        /// <summary>
        /// Reads the object list; an OdbcException from the driver reaches the caller.
        /// </summary>
        public void LoadObjects()
        {
            using (OdbcConnection connection = new OdbcConnection(_connectionString))
            {
                connection.Open();
                // Taken from the open connection rather than parsed from the connection string,
                // e.g. "navsecondary" in the tests.
                _name = connection.Database;
                using (OdbcCommand command = new OdbcCommand(ObjectQuery, connection))
                using (OdbcDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        NAVObject navObject = new NAVObject(this);
                        // The stored number is cast straight to the enum; a number with no
                        // matching member is still accepted.
                        navObject.Type = (NAVObjectType)Convert.ToInt32(reader["Type"]);
                        // Convert.ToString turns a NULL into an empty string, whereas a NULL in
                        // the numeric, flag or date columns makes Convert throw
                        // InvalidCastException.
                        navObject.CompanyName = Convert.ToString(reader["Company Name"]);
                        navObject.ID = Convert.ToInt32(reader["ID"]);
                        navObject.Name = Convert.ToString(reader["Name"]);
                        navObject.Modified = Convert.ToBoolean(reader["Modified"]);
                        navObject.Compiled = Convert.ToBoolean(reader["Compiled"]);
                        navObject.BlobSize = Convert.ToInt32(reader["BLOB Size"]);
                        // Date and time are read separately; NAVObject combines the date part of
                        // Date with the time of day of Time.
                        navObject.Date = Convert.ToDateTime(reader["Date"]);
                        navObject.Time = Convert.ToDateTime(reader["Time"]);
                        navObject.VersionList = Convert.ToString(reader["Version List"]);
                        _objects.Add(navObject);
                    }
                }
            }
        }
    }
}
