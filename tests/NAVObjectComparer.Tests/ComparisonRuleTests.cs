/*
 * Pins down how a compared object picks its single result per comparison. It covers the priority
 * order of the checks, the Missing and Added cases, the all-identical test, the text and colour of
 * each result type, the combined timestamp and the text form of an object. All objects are built
 * without a database, and comparisons pass a null database too, so none of this needs a
 * connection.
 */
using System;
using System.Drawing;
using Xunit;

namespace NAVObjectComparer.Tests
{
    public class ComparisonRuleTests
    {
        /// <summary>
        /// Builds a codeunit with fixed properties; Modified and Compiled are left unset, so they
        /// hold their defaults. Only the time of day of Time counts, as the DateAndTime test below
        /// shows.
        /// </summary>
        private static NAVObject CreateObject(string name)
        {
            NAVObject navObject = new NAVObject(null);
            navObject.Type = NAVObjectType.Codeunit;
            navObject.ID = 80;
            navObject.Name = name;
            navObject.Date = new DateTime(2026, 1, 5);
            navObject.Time = new DateTime(1754, 1, 1, 10, 0, 0);
            navObject.VersionList = "V1";
            navObject.BlobSize = 100;
            return navObject;
        }

        /// <summary>
        /// A null primary gives a compared object with only type, ID and name. Exactly one
        /// comparison is added, so the first result is the one made here.
        /// </summary>
        private static NAVComparisonResultType Compare(NAVObject primaryObject, NAVObject secondaryObject, bool ignoreBlobSize = false)
        {
            NAVComparedObject comparedObject = primaryObject != null ? new NAVComparedObject(primaryObject) : new NAVComparedObject(NAVObjectType.Codeunit, 80, "Posting");
            comparedObject.CompareAndAddToResults(null, secondaryObject, ignoreBlobSize);
            return comparedObject.ComparisonResults[0].NAVComparisonResultType;
        }

        [Fact]
        public void EachCheckOutranksTheOnesAfterIt()
        {
            NAVObject primaryObject = CreateObject("Posting");
            NAVObject secondaryObject = CreateObject("Posting");
            Assert.Equal(NAVComparisonResultType.Identical, Compare(primaryObject, secondaryObject));

            secondaryObject.BlobSize = 200;
            Assert.Equal(NAVComparisonResultType.DifferentBlobSize, Compare(primaryObject, secondaryObject));
            // With BLOB size ignored, the same pair compares as Identical.
            Assert.Equal(NAVComparisonResultType.Identical, Compare(primaryObject, secondaryObject, true));
            // The primary is compiled and the secondary is not, so NotCompiled is reported, while
            // the BLOB size difference is still present.
            primaryObject.Compiled = true;
            Assert.Equal(NAVComparisonResultType.NotCompiled, Compare(primaryObject, secondaryObject));
            primaryObject.Modified = true;
            Assert.Equal(NAVComparisonResultType.NotModified, Compare(primaryObject, secondaryObject));
            secondaryObject.VersionList = "V2";
            Assert.Equal(NAVComparisonResultType.DifferentVersion, Compare(primaryObject, secondaryObject));
            // One minute earlier on the secondary makes it Older, outranking the version
            // difference.
            secondaryObject.Time = secondaryObject.Time.AddMinutes(-1);
            Assert.Equal(NAVComparisonResultType.Older, Compare(primaryObject, secondaryObject));
            secondaryObject.Name = "Renamed";
            Assert.Equal(NAVComparisonResultType.DifferentName, Compare(primaryObject, secondaryObject));
        }

        [Fact]
        public void FlagsAndTimestampCountInBothDirections()
        {
            NAVObject primaryObject = CreateObject("Posting");
            NAVObject secondaryObject = CreateObject("Posting");
            secondaryObject.Compiled = true;
            Assert.Equal(NAVComparisonResultType.Compiled, Compare(primaryObject, secondaryObject));
            secondaryObject.Modified = true;
            Assert.Equal(NAVComparisonResultType.Modified, Compare(primaryObject, secondaryObject));
            secondaryObject.Date = secondaryObject.Date.AddDays(1);
            Assert.Equal(NAVComparisonResultType.Newer, Compare(primaryObject, secondaryObject));
        }

        [Fact]
        public void MissingSideGivesAddedOrMissing()
        {
            Assert.Equal(NAVComparisonResultType.Missing, Compare(CreateObject("Posting"), null));
            // A missing secondary yields Missing even when the primary side is absent too.
            Assert.Equal(NAVComparisonResultType.Missing, Compare(null, null));
            Assert.Equal(NAVComparisonResultType.Added, Compare(null, CreateObject("Posting")));
        }

        [Fact]
        public void IsIdenticalInAllDatabasesNeedsEveryResultIdentical()
        {
            NAVObject primaryObject = CreateObject("Posting");
            NAVComparedObject comparedObject = new NAVComparedObject(primaryObject);
            Assert.True(comparedObject.IsIdenticalInAllDatabases());
            comparedObject.CompareAndAddToResults(null, CreateObject("Posting"), false);
            Assert.True(comparedObject.IsIdenticalInAllDatabases());
            comparedObject.CompareAndAddToResults(null, null, false);
            Assert.False(comparedObject.IsIdenticalInAllDatabases());
        }

        [Theory]
        [InlineData(NAVComparisonResultType.Identical, "Identical", "Silver")]
        [InlineData(NAVComparisonResultType.Added, "Added", "LimeGreen")]
        [InlineData(NAVComparisonResultType.Missing, "Missing", "Crimson")]
        [InlineData(NAVComparisonResultType.DifferentName, "Different name", "RoyalBlue")]
        [InlineData(NAVComparisonResultType.Newer, "Newer", "LimeGreen")]
        [InlineData(NAVComparisonResultType.Older, "Older", "Crimson")]
        [InlineData(NAVComparisonResultType.DifferentVersion, "Different version", "RoyalBlue")]
        [InlineData(NAVComparisonResultType.Modified, "Modified", "LimeGreen")]
        [InlineData(NAVComparisonResultType.NotModified, "NOT Modified", "Crimson")]
        [InlineData(NAVComparisonResultType.Compiled, "Compiled", "RoyalBlue")]
        [InlineData(NAVComparisonResultType.NotCompiled, "NOT Compiled", "RoyalBlue")]
        [InlineData(NAVComparisonResultType.DifferentBlobSize, "Different BLOB size", "RoyalBlue")]
        public void ResultTypeHasItsTextAndColour(NAVComparisonResultType resultType, string text, string colourName)
        {
            // Built with no database or object, so text and colour depend only on the result type.
            NAVComparisonResult result = new NAVComparisonResult(null, null, resultType);
            Assert.Equal(text, result.ToString());
            Assert.Equal(Color.FromName(colourName), result.GetNAVComparisonResultColor());
        }

        [Fact]
        public void DateAndTimeTakesTheTimeOfDayFromTime()
        {
            // The day comes from Date and the ten o'clock from Time.
            Assert.Equal(new DateTime(2026, 1, 5, 10, 0, 0), CreateObject("Posting").DateAndTime);
        }

        [Fact]
        public void ToStringAddsTheCompanyNameOnlyWhenSet()
        {
            NAVObject navObject = CreateObject("Posting");
            // With no company name set, the text ends after the name; once set, it is appended
            // after another separator.
            Assert.Equal("Codeunit|80|Posting", navObject.ToString());
            navObject.CompanyName = "My Company";
            Assert.Equal("Codeunit|80|Posting|My Company", navObject.ToString());
        }
    }
}
