/*
 * Tracks one object across several databases by holding the object from the primary database and
 * collecting one comparison result per other database checked. Each call to CompareAndAddToResults
 * classifies a secondary object against the stored primary object and appends the outcome with its
 * database, so the result list grows in call order. IsIdenticalInAllDatabases then reads that list
 * to decide whether the object differs anywhere. When the object is built from type, ID and name
 * only, the primary object stays null, so every comparison yields Added or Missing.
 */
using System;
using System.Collections.Generic;

namespace NAVObjectComparer
{
    public class NAVComparedObject
    {
        /// <summary>
        /// Each instance gets a fresh Guid at creation, so two compared objects with the same type
        /// and object ID still have distinct IDs unless one is assigned.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        private NAVObjectType _objectType;
        private int _objectID;
        private string _objectName;
        private List<NAVComparisonResult> _comparisonResults = new List<NAVComparisonResult>();
        private NAVObject _primaryObject;

        public NAVComparedObject(NAVObjectType objectType, int objectID, string objectName)
        {
            _objectType = objectType;
            _objectID = objectID;
            _objectName = objectName;
        }

        /// <summary>
        /// Copies type, ID and name from the given object and keeps it as the baseline for later
        /// comparisons; a null argument throws when its properties are read.
        /// </summary>
        public NAVComparedObject(NAVObject navObject)
            : this(navObject.Type, navObject.ID, navObject.Name)
        {
            _primaryObject = navObject;
        }

        public Guid ID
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

        public NAVObjectType ObjectType
        {
            get
            {
                return _objectType;
            }
            set
            {
                _objectType = value;
            }
        }

        public int ObjectID
        {
            get
            {
                return _objectID;
            }
            set
            {
                _objectID = value;
            }
        }

        public string ObjectName
        {
            get
            {
                return _objectName;
            }
            set
            {
                _objectName = value;
            }
        }

        public NAVObject PrimaryObject
        {
            get
            {
                return _primaryObject;
            }
            set
            {
                _primaryObject = value;
            }
        }

        public List<NAVComparisonResult> ComparisonResults
        {
            get
            {
                return _comparisonResults;
            }
            set
            {
                _comparisonResults = value;
            }
        }

        /// <summary>
        /// Passing null for navObject records Missing for navDatabase, and the result still keeps
        /// that database alongside the null object.
        /// </summary>
        public void CompareAndAddToResults(NAVDatabase navDatabase, NAVObject navObject, bool ignoreBlobSize)
        {
            _comparisonResults.Add(new NAVComparisonResult(navDatabase, navObject, CompareObject(_primaryObject, navObject, ignoreBlobSize)));
        }

        /// <summary>
        /// Checks run in a fixed priority and the first difference wins, so only one outcome is
        /// reported; for example, a secondary with the same name but a later timestamp and a
        /// different version list returns Newer, never DifferentVersion. Identical is reached only
        /// when both objects exist and no check fires, because the else branch returns for every
        /// null combination.
        /// </summary>
        private NAVComparisonResultType CompareObject(NAVObject primaryObject, NAVObject secondaryObject, bool ignoreBlobSize)
        {
            if (secondaryObject != null && primaryObject != null)
            {
                // Is it renamed?
                if (secondaryObject.Name != primaryObject.Name)
                    return NAVComparisonResultType.DifferentName;

                // Is it newer or is the latest modified
                if (secondaryObject.DateAndTime > primaryObject.DateAndTime)
                    return NAVComparisonResultType.Newer;
                if (secondaryObject.DateAndTime < primaryObject.DateAndTime)
                    return NAVComparisonResultType.Older;

                // Is the version list different
                if (secondaryObject.VersionList != primaryObject.VersionList)
                    return NAVComparisonResultType.DifferentVersion;

                // Is the modified property different
                if (secondaryObject.Modified && !primaryObject.Modified)
                    return NAVComparisonResultType.Modified;
                if (!secondaryObject.Modified && primaryObject.Modified)
                    return NAVComparisonResultType.NotModified;

                // Is the compiled property different
                if (secondaryObject.Compiled && !primaryObject.Compiled)
                    return NAVComparisonResultType.Compiled;
                if (!secondaryObject.Compiled && primaryObject.Compiled)
                    return NAVComparisonResultType.NotCompiled;

                // Is the blob size different
                // BLOB size is checked last and can be suppressed by ignoreBlobSize, so such
                // objects count as Identical.
                if ((secondaryObject.BlobSize != primaryObject.BlobSize) && !ignoreBlobSize)
                    return NAVComparisonResultType.DifferentBlobSize;
            }
            else
            {
                // The object is missing in the secondary database
                if (primaryObject != null && secondaryObject == null)
                    return NAVComparisonResultType.Missing;

                // The object is missing in both databases
                if (primaryObject == null && secondaryObject == null)
                    return NAVComparisonResultType.Missing;

                // The object is added to the secondary database
                if (primaryObject == null && secondaryObject != null)
                    return NAVComparisonResultType.Added;
            }

            return NAVComparisonResultType.Identical;
        }

        /// <summary>
        /// Returns true for an empty result list, so an object compared against no databases counts
        /// as identical.
        /// </summary>
        public bool IsIdenticalInAllDatabases()
        {
            foreach (NAVComparisonResult comparisonResult in ComparisonResults)
            {
                if (comparisonResult.NAVComparisonResultType != NAVComparisonResultType.Identical)
                    return false;
            }
            return true;
        }
    }
}
