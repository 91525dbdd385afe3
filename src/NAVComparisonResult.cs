/*
 * Defines the possible outcomes of comparing an object against its primary counterpart, and a
 * result record that pairs one outcome with the secondary database and object. The record turns
 * its outcome into display text through ToString and into a color through
 * GetNAVComparisonResultColor. Both methods switch on the same enum, so a new enum value needs a
 * case in each, or it falls through to the empty text and the identical color.
 */
using System.Drawing;

namespace NAVObjectComparer
{
    /// <summary>
    /// The comparer stops at the first difference it finds, so a single one of these values
    /// describes the object for each database.
    /// </summary>
    public enum NAVComparisonResultType
    {
        Identical, 
        Added,
        Missing,
        DifferentName,
        Newer,
        Older,
        DifferentVersion,
        Modified,
        NotModified,
        Compiled,
        NotCompiled,
        DifferentBlobSize
    }

    public class NAVComparisonResult
    {
        public static readonly Color primaryColor = Color.MistyRose;
        public static readonly Color identicalColor = Color.Silver;
        /// <summary>
        /// The switch below groups these by direction: newerColor marks gains in the secondary
        /// database, olderColor marks losses, differentColor marks changes with no direction, and
        /// identicalColor marks no change.
        /// </summary>
        public static readonly Color differentColor = Color.RoyalBlue;
        public static readonly Color newerColor = Color.LimeGreen;
        public static readonly Color olderColor = Color.Crimson;

        private NAVDatabase _navDatabase;
        private NAVObject _navObject;
        private NAVComparisonResultType _navComparisonResultType;
        
        /// <summary>
        /// NavObject may be null when the object was not found in navDatabase.
        /// </summary>
        public NAVComparisonResult(NAVDatabase navDatabase, NAVObject navObject, NAVComparisonResultType navComparisonResultType)
        {
            _navObject = navObject;
            _navDatabase = navDatabase;
            _navComparisonResultType = navComparisonResultType;
        }

        public NAVDatabase NavDatabase
        {
            get
            {
                return _navDatabase;
            }
            set
            {
                _navDatabase = value;
            }
        }

        public NAVObject NavObject
        {
            get
            {
                return _navObject;
            }
            set
            {
                _navObject = value;
            }
        }

        public NAVComparisonResultType NAVComparisonResultType
        {
            get
            {
                return _navComparisonResultType;
            }
            set
            {
                _navComparisonResultType = value;
            }
        }

        /// <summary>
        /// Returns readable text with spaces and a capitalized NOT for the negative cases; an
        /// integer cast to the enum outside its defined values falls through and yields an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            switch (NAVComparisonResultType)
            {
                case NAVComparisonResultType.Identical:
                    return "Identical";
                case NAVComparisonResultType.Added:
                    return "Added";
                case NAVComparisonResultType.Missing:
                    return "Missing";
                case NAVComparisonResultType.DifferentName:
                    return "Different name";
                case NAVComparisonResultType.Newer:
                    return "Newer";
                case NAVComparisonResultType.Older:
                    return "Older";
                case NAVComparisonResultType.DifferentVersion:
                    return "Different version";
                case NAVComparisonResultType.Modified:
                    return "Modified";
                case NAVComparisonResultType.NotModified:
                    return "NOT Modified";
                case NAVComparisonResultType.Compiled:
                    return "Compiled";
                case NAVComparisonResultType.NotCompiled:
                    return "NOT Compiled";
                case NAVComparisonResultType.DifferentBlobSize:
                    return "Different BLOB size";
            }
            return string.Empty;
        }

        /// <summary>
        /// Added, Newer and Modified take newerColor; Missing, Older and NotModified take
        /// olderColor; name, version, compiled-state and BLOB size differences take differentColor.
        /// Undefined values fall back to identicalColor, the same as Identical.
        /// </summary>
        public Color GetNAVComparisonResultColor()
        {
            switch (NAVComparisonResultType)
            {
                case NAVComparisonResultType.Identical:
                    return identicalColor;
                case NAVComparisonResultType.Added:
                    return newerColor;
                case NAVComparisonResultType.Missing:
                    return olderColor;
                case NAVComparisonResultType.DifferentName:
                    return differentColor;
                case NAVComparisonResultType.Newer:
                    return newerColor;
                case NAVComparisonResultType.Older:
                    return olderColor;
                case NAVComparisonResultType.DifferentVersion:
                    return differentColor;
                case NAVComparisonResultType.Modified:
                    return newerColor;
                case NAVComparisonResultType.NotModified:
                    return olderColor;
                case NAVComparisonResultType.Compiled:
                    return differentColor;
                case NAVComparisonResultType.NotCompiled:
                    return differentColor;
                case NAVComparisonResultType.DifferentBlobSize:
                    return differentColor;
            }
            return identicalColor;
        }
    }
}
